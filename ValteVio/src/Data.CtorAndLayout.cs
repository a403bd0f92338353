/*
 * Builds and runs the window of one device slot. The constructor links the form to a
 * DataProcessing object, shows the menus that suit the interface type, and prepares the overlay
 * plots, the live legend and the trend graph; getDataStart later starts the acquisition worker.
 * Settings are read from and written to MDIMainFrm.m_properties[CurrentCh], which the Raman
 * toggle, the trend mode switch and the legend code all use. CreateLegend tags each entry with its
 * plot ID, and the visibility, colour and delete handlers use that tag to find the plot. The
 * designer-wired handlers cover trend pan and export, the SM301 well depth, the MAT dialog, and
 * the switch between spectrum and Raman display, which fills the Raman controls before RamanSet
 * applies the stored values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ValteVio.popup;
using static ValteVio.DataSROES;

namespace ValteVio
{
    public partial class Data
    {
        /// <summary>
        /// Container the tooltips of InitializeComponentPart3 are registered with.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created with the field so that InitializeComponentPart3 can dock it into UserLegend;
        /// CreateLegend adds one 149 px column for each spectrum legend.
        /// </summary>
        private ListViewEmbeddedControls.ListViewEx m_listViewEx = new ListViewEmbeddedControls.ListViewEx();   // Legend strip of the spectrum graph

        private delegate void ProgressDelegate(MDIMainFrm.EnumProgressState Value);

        /// <summary>
        /// Bound in the constructor to GenerateData; both delegates stay null until then.
        /// </summary>
        public GenerateDataDelegate GenerateDataDelegateInstance = null;
        public GenerateDataDelegate GenerateTRAbsDelegateInstance = null;
        public int YRangeMin = 0;
        public int iOverlayViewCnt = 0;
        public bool bAutoscale_flag = false;
        public bool bmanalScaleMode = false;
        public bool bBaseLinCorrection = false;
        public bool bSelAnalchange = false;
        private bool bDisplayImport = false;
        /// <summary>
        /// isZoom false makes scatterGraph1_Zoom_1 take its reset branch, which RamanSet relies on.
        /// </summary>
        private bool btdark, strefline, RMSviewstate, isZoom, mouse_move;
        private DataProcessing.CursorIntpData m_xyCursorPos = default(DataProcessing.CursorIntpData);
        private DataProcessing.CursorIntpData m_xyRmCursorPos = default(DataProcessing.CursorIntpData);
        private Color[] MPSColorSet;

        /// <summary>
        /// Builds the window of one device slot. The processing object is created and its device
        /// initialised before anything is read from it (pixel count, wavelength table).
        /// </summary>
        public Data(int ChannelNum, MDIMainFrm.EInterfaceType InterfaceType)
        {
            // Must run first: every control used below is created here.
            InitializeComponent();

            // The slot number indexes m_properties, m_deviceAnalList and m_CurrentData throughout
            // the form.
            CurrentCh = USBDevCh = ChannelNum;
            GenerateDataDelegateInstance = new GenerateDataDelegate(GenerateData);
            GenerateTRAbsDelegateInstance = new GenerateDataDelegate(GenerateTRAbsGraph);
            pDataProcessing = new DataProcessing(ChannelNum, InterfaceType);
            // The processing object gets its link back to this form before InitDevice runs.
            pDataProcessing.pFormData = this;
            // Same midpoint rule as TrendGraph_PlotAreaBoundsChanged, which keeps the value
            // current after a resize.
            pDataProcessing.SeqCurStrPos = TrendGraph.PlotAreaBounds.Height / 2;
            pDataProcessing.InitDevice();

            m_view3D = new View3D(CurrentCh);
            m_MatDlg = new MATDlg(CurrentCh);
            m_viewDark = new ViewDarkRef(CurrentCh, "Dark Scan", false);
            m_viewRef = new ViewDarkRef(CurrentCh, "Reference Scan", false);
            m_DetailGraph = new DetailGraph(CurrentCh);
            // A slot without an analysis file has no lists yet; the dialog is rebuilt from the list when opened.
            m_AdvancedDetailDlg = new AdvancedDetail(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData ?? new ListView());

            // Hardware menus appear only for the interfaces whose handlers drive them.
            bool isUSB = InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB;
            bool isSM301 = InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301;
            bool isTCP = InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX;
            // TEC shows for USB, SM301 and TCP; CF for USB only; Balance for SM301 only; RAM
            // control and gain/offset for TCP only; detector mode for Detector only; BalanceV6 and
            // the filter wheel for none.
            bTEC.Visibility = (isUSB || isSM301 || isTCP) ? BarItemVisibility.Always : BarItemVisibility.Never;
            bTsmCF.Visibility = isUSB ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnBalance.Visibility = isSM301 ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnRamCtl.Visibility = barSetGainOffSet.Visibility = isTCP ? BarItemVisibility.Always : BarItemVisibility.Never;
            bDetMode.Visibility = (InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector) ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnBalanceV6.Visibility = bFilterWheel.Visibility = BarItemVisibility.Never;
            // Only a simulation slot retitles the window and shows the simulation cursor; every
            // other slot hides the simulation info item.
            if (InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                this.Text = "Simulation";
                xySimCursor.Visible = true;
            }
            else strSimInfo.Visibility = BarItemVisibility.Never;
            if (isSM301)
            {
                // SM301 shows its temperature balance where the others offer the RMS view.
                RMSCalc.Interval = 500;
                RMSCalc.Enabled = true;
                barRMSStatus.Caption = "Temp. Balance :";
            }

            changeLineColor(CurrentCh);
            changePrjName(CurrentCh);
            // A null serial concatenates as an empty string, so the caption ends in "Model : ".
            strSelModel.Caption = pDataProcessing.GetModelName + " : " + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString();
            // G5 applies to both the range editor and the axis labels; for example, 123456 is
            // shown as 1.2346E+05.
            if (MDIMainFrm.m_properties[CurrentCh].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
            {
                yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
            }
            // SM301 counts its integration time in line periods of 3.2 us plus 4.025 us.
            if (isSM301) barIntTimeStatus.Caption = (3.2 * (MDIMainFrm.m_properties[CurrentCh].IntegrationTime - 1) + 4.025).ToString("F1") + "us";
            else barIntTimeStatus.Caption = MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms";
            EdMemo.EditValue = MDIMainFrm.m_properties[CurrentCh].strMemo;
            // Without the trend setting, only the spectrum panel is shown.
            SplitContainerMainScope.PanelVisibility = MDIMainFrm.m_properties[CurrentCh].bviewTrend ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;

            InitTRTable();
            // The designer leaves the Colour tab selected, the split graph open and its sample
            // warning shown; the window opens in scope mode with the spectrum graph alone.
            SelectModeTab.SelectedTab = TabScope;
            GraphSplitPanel.Collapsed = true;
            warningBox.Visible = false;
            // The processing object's trend settings come first; SetTrendGraphMode then applies
            // the slot's pTimeTrendMode to the time axis.
            pDataProcessing.SetTrendProperty();
            SetTrendGraphMode();
            // Overlay plots follow the base and region plots, as nmOverlayCount_ValueChanged expects.
            SpectralOverlayPlot = new ScatterPlot[pDataProcessing.iOverlayCnt];
            // With an overlay count of zero, the array is empty and no overlay plot is added.
            for (int i = 0; i < pDataProcessing.iOverlayCnt; i++)
            {
                SpectralOverlayPlot[i] = new ScatterPlot();
                SpectralOverlayPlot[i].XAxis = this.xAxis1;
                SpectralOverlayPlot[i].YAxis = this.yAxis1;
                // This colour equals Crimson; UserDefinedColor makes the plot keep it instead of a
                // graph default.
                SpectralOverlayPlot[i].LineColor = Color.FromArgb(255, 220, 20, 60);
                SpectralOverlayPlot[i].LineColorPrecedence = ColorPrecedence.UserDefinedColor;
                SpectraGraph.Plots.Add(SpectralOverlayPlot[i]);
            }
            ScaleReset();
            AutoDarkCor(MDIMainFrm.m_properties[CurrentCh].OffsetACorr);
            // Legend entry "0" is the live plot; loaded plots follow it (see PlotVisibleChange).
            CreateLegend("0", MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString(), RealPlot.LineColor, true, false);
            // The window shows Stop until getDataStart reports a running state.
            InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);

            // Updates the X/Y readout under the mouse (see TM_PlotAreaMouMoveCalc_Tick).
            TM_PlotAreaMouMoveCalc.Tick += new EventHandler(TM_PlotAreaMouMoveCalc_Tick);
            // MyDispose disposes this timer, which ends its ticks.
            TM_PlotAreaMouMoveCalc.Enabled = true;
        }

        /// <summary>
        /// Starts the acquisition worker. SequencePlay can call this from the worker's close
        /// thread, so the trend graph is reset on the UI thread. A running worker is left alone.
        /// </summary>
        public void getDataStart()
        {
            // A non-null ThreadData means a worker exists, so the trend graph and progress state
            // are left untouched.
            if (pDataProcessing.ThreadData != null) return;
            MethodInvoker resetTrend = () =>
            {
                TrendGraph.Cursors.Clear();
                // Clear removes every cursor, so the simulation cursor is added back for
                // simulation slots.
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation) TrendGraph.Cursors.Add(xySimCursor);
                TrendGraph.ClearData();
            };
            // WinForms controls must be changed on their own thread; Invoke blocks until the reset
            // is done, so the worker starts with an empty graph.
            if (InvokeRequired) Invoke(resetTrend);
            else resetTrend();
            // If the worker does not start, the progress state stays as it was.
            if (!pDataProcessing.ThreadStart()) return;

            // Simulation takes precedence over trigger mode; an external trigger shows WaitTrg,
            // and anything else shows Run.
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
                InvokeProgressState(MDIMainFrm.EnumProgressState.Simulation);
            else if (MDIMainFrm.m_properties[CurrentCh].pTrgMode == MDIMainFrm.CTrgMode.External)
                InvokeProgressState(MDIMainFrm.EnumProgressState.WaitTrg);
            else
                InvokeProgressState(MDIMainFrm.EnumProgressState.Run);
        }

        /// <summary>
        /// Spectrum legends by default; the constructor uses this overload for the live plot entry
        /// "0", with CanClose false.
        /// </summary>
        public void CreateLegend(string indexTag, string LegendName, Color LegendColor, bool ShowLegend = true, bool CanClose = true)
        {
            CreateLegend("Spectro", indexTag, LegendName, LegendColor, ShowLegend, CanClose);
        }

        /// <summary>
        /// Adds a legend entry (check box, coloured name, delete button) for a plot. "Spectro"
        /// entries go into the list view of the spectrum graph and are handled by PlotVisibleChange,
        /// PlotColorChange and PlotDeleteClick; "Raman" entries are shown under the Raman graph.
        /// </summary>
        public void CreateLegend(string GraphType, string indexTag, string LegendName, Color LegendColor, bool ShowLegend, bool CanClose)
        {
            MDIMainFrm.LEGEND legendItem = new MDIMainFrm.LEGEND();
            legendItem.pPanel = new Panel();
            legendItem.bCheckBox = new CheckBox();
            legendItem.Name = new Label();
            legendItem.Delbutton = new Button();
            legendItem.setTooltip = new ToolTip();
            legendItem.PlotID = indexTag;
            legendItem.pPanel.Controls.Add(legendItem.bCheckBox);
            legendItem.pPanel.Controls.Add(legendItem.Name);
            legendItem.pPanel.Controls.Add(legendItem.Delbutton);
            legendItem.pPanel.BackColor = Color.Transparent;

            // Left to right: check box at 10, name at 27, delete button after the 100 px name.
            legendItem.bCheckBox.Location = new Point(10, 3);
            legendItem.bCheckBox.Size = new Size(15, 15);
            // Each control carries the plot ID so that its handler can find the plot without a
            // lookup table.
            legendItem.bCheckBox.Tag = indexTag;
            legendItem.bCheckBox.CheckedChanged += new EventHandler(PlotVisibleChange);
            legendItem.Name.AutoSize = true;
            legendItem.Name.Location = new Point(27, 2);
            legendItem.Name.Size = new Size(100, 20);
            legendItem.Name.Text = LegendName;
            legendItem.Name.ForeColor = LegendColor;
            legendItem.Name.Tag = indexTag;
            legendItem.Name.Click += new EventHandler(PlotColorChange);
            // The name spans 27 to 127 and the button 131 to 147, so the panel below is 149 px
            // wide.
            legendItem.Delbutton.Location = new Point(131, 1);
            legendItem.Delbutton.Size = new Size(16, 16);
            legendItem.Delbutton.Text = "x";
            legendItem.Delbutton.Tag = indexTag;
            legendItem.setTooltip.SetToolTip(legendItem.Delbutton, "Delete Plot");
            legendItem.pPanel.Size = new Size(149, 25);
            // Set after CheckedChanged is attached: true raises PlotVisibleChange before this
            // entry is in LegendList, while false raises nothing because the box starts unchecked.
            legendItem.bCheckBox.Checked = ShowLegend;

            if (GraphType == "Raman")
            {
                // PlotDeleteClick only knows the spectrum legends, so Raman entries cannot be deleted.
                legendItem.Delbutton.Visible = false;
                // Left docking lines the Raman entries up left to right in the order they were
                // created.
                legendItem.pPanel.Dock = DockStyle.Left;
                RamanLegendPanel.Controls.Add(legendItem.pPanel);
                RamanLegendList.Add(legendItem);
                return;
            }

            // Entries created with CanClose false (such as the live plot) show no delete button,
            // but the handler is still attached.
            legendItem.Delbutton.Visible = CanClose;
            legendItem.Delbutton.Click += new EventHandler(PlotDeleteClick);
            ColumnHeader header = new ColumnHeader();
            m_listViewEx.Columns.Add(header);
            // Column width equals the panel width, so each entry fills exactly one column.
            header.Width = legendItem.pPanel.Width;
            // The new column's index is LegendList.Count, read before this legend is added.
            m_listViewEx.AddEmbeddedControl(legendItem.pPanel, LegendList.Count, 0);
            m_listViewEx.Refresh();
            // Sums every column, including the new one; with 149 px columns and a 1000 px graph,
            // six entries (894 px) fit one row and seven (1043 px) need two.
            int colWidth = 0;
            foreach (ColumnHeader col in m_listViewEx.Columns) colWidth += col.Width;
            // A second legend row is needed once the entries are wider than the graph.
            UserLegend.Size = new Size(UserLegend.Size.Width, colWidth >= SpectraGraph.Width ? 40 : 20);
            // Added last so that LegendList.Count above equalled the new entry's index.
            LegendList.Add(legendItem);
        }

        /// <summary>
        /// Applies the stored Raman settings: the Raman shift of each pixel and the laser marker
        /// from the laser wavelength, the crop ranges of the Raman axes and the graphs shown below
        /// the Raman graph.
        /// </summary>
        public void RamanSet()
        {
            // Wavenumber is 1e7 / nm; the Raman shift is the laser's wavenumber minus the pixel's.
            double laserWN = 10000000 / MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL;
            // For example, a 532 nm laser gives 18797.0 1/cm, so a pixel at 18181.8 1/cm (550 nm)
            // gets a shift of 615.2; RamanWLArray must hold at least RpixelNum values.
            for (int i = 0; i < pDataProcessing.RpixelNum; i++)
                pDataProcessing.RamanWLArray[i] = laserWN - pDataProcessing.WaveNumberArray[i];
            LaserCusor.XPosition = laserWN;
            // The zoom-reset branch of scatterGraph1_Zoom_1 sets the Raman axes from the crop settings.
            isZoom = false;
            // RamanGraph is passed as the sender with no event arguments.
            scatterGraph1_Zoom_1(RamanGraph, null);

            // Unchecking the full data graph collapses the lower panel.
            RamanGraphsplitContainer.Panel2Collapsed = !MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bFullDataGraph;
            bool showTrend = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bShowRamanTrend;
            splitContanerMiniGraph.Panel2Collapsed = !showTrend;
            // The one trend graph moves between the scope tab and the strip below the Raman graph.
            Control trendHost = showTrend ? (Control)splitContanerMiniGraph.Panel2 : SplitContainerMainScope.Panel2;
            // Adding a control to another parent removes it from its old one, so the single
            // TrendGraph moves rather than being copied.
            trendHost.Controls.Add(TrendGraph);
            // Keeps the trend graph above any other docked controls in its new host.
            TrendGraph.BringToFront();
        }

        /// <summary>
        /// Releases what the form created outside components, before the components are disposed.
        /// </summary>
        private void MyDispose()
        {
            // The timer is stopped here, before the controls it updates are disposed.
            TM_PlotAreaMouMoveCalc.Dispose();
            lColorPickEdit.Dispose();
        }

        #region Designer-wired handlers
        private void Data_Load(object sender, EventArgs e)
        {
            // The status bar's BarControl exists once the bar manager has put the bars on the
            // form. Its MouseUp toggles the RMS, dark, reference and time readouts.
            foreach (Control c in barDockControlBottom.Controls)
                if (c is BarControl) c.MouseUp += new MouseEventHandler(barControl_MouseUp);
        }

        private void TrendGraph_XAxisRangeChanged(object sender, XAxisEventArgs e)
        {
            // A pan into negative time is undone and the range moved to start at zero, keeping its
            // width.
            if (e.Action == GraphAction.Pan && e.XAxis.Range.Minimum < 0)
            {
                // Undo returns to the range before the pan, and the new range keeps that width: a
                // pan from 0..10 to -3..7 ends at 0..10.
                TrendGraph.UndoZoomPan();
                TrendxAxis.Range = new Range(0, TrendxAxis.Range.Maximum - TrendxAxis.Range.Minimum);
            }
        }

        private void TrendGraph_PlotAreaBoundsChanged(object sender, EventArgs e)
        {
            // Sequence labels start at the vertical middle of the plot area.
            if (pDataProcessing != null) pDataProcessing.SeqCurStrPos = TrendGraph.PlotAreaBounds.Height / 2;
        }

        private void TrendGraph_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            // Same switch as the spectrum graph's mouse timer: within 5 px of the cursor ZoomX,
            // elsewhere ZoomAroundPoint.
            if (!xySimCursor.Visible || e.Button != MouseButtons.None) return;
            // The band is 10 px wide and excludes its edges: with the cursor at x 300, 296 to 304
            // give ZoomX.
            int x = xySimCursor.GetBounds().Location.X;
            TrendGraph.InteractionModeDefault = (e.X > x - 5 && e.X < x + 5) ? GraphDefaultInteractionMode.ZoomX : GraphDefaultInteractionMode.ZoomAroundPoint;
        }

        private void TrendGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The same zoom / caption-drag toggle as the spectrum and Raman graphs.
            SpectraGraph_MouseDoubleClick(sender, e);
        }

        private void tsbTrendSave_Click(object sender, EventArgs e)
        {
            ScatterPlot[] trends = pDataProcessing.pAnalParam.TimeTrendPlot;
            // Only the first trend plot is exported; no trend plots or an empty history shows a
            // message instead.
            if (trends == null || trends.Length == 0 || trends[0].HistoryCount == 0)
            {
                MessageBox.Show("Trend data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Title = "Save Trend Data";
            savedlg.Filter = "Excel Files(*.csv)|*.csv|Text files(*.txt)|*.txt";
            // FilterIndex 1 (csv) and 2 (txt) are the separator modes of SaveTimeTrendData.
            if (savedlg.ShowDialog() == DialogResult.OK && !pDataProcessing.SaveTimeTrendData(trends[0].GetXData(), savedlg.FileName, savedlg.FilterIndex))
                MessageBox.Show("Could not create file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Reached after both a cancel and a save, so the dialog is always released.
            savedlg.Dispose();
        }

        private void tsClipBoard_Click(object sender, EventArgs e)
        {
            ScatterPlot[] trends = pDataProcessing.pAnalParam.TimeTrendPlot;
            if (trends == null || trends.Length == 0 || trends[0].HistoryCount == 0)
            {
                MessageBox.Show("Trend data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Clipboard text is tab separated and built without a progress window.
            Clipboard.SetText(pDataProcessing.trendToTextData(trends[0].GetXData(), 2, false));
            // Confirms after the clipboard text has been set.
            MessageBox.Show("Copy to clipboard", "Data Copy", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripTrendReset_Click(object sender, EventArgs e)
        {
            // Drops the user's zoom: Y follows the data again and X returns to the trend mode set
            // in the properties.
            TrendyAxis.Mode = AxisMode.AutoScaleLoose;
            SetTrendGraphMode();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // "Mode": switches the trend's time axis between strip chart and scope chart.
            MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode = (MDIMainFrm.m_properties[CurrentCh].pTimeTrendMode == MDIMainFrm.TrendMode.StripChart) ? MDIMainFrm.TrendMode.ScopeChart : MDIMainFrm.TrendMode.StripChart;
            SetTrendGraphMode();
        }

        private void warningBox_CloseClick(object sender, EventArgs e)
        {
            warningBox.Visible = false;
        }

        private void warningBox_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the warning above the graphs that share its parent.
            if (warningBox.Visible) warningBox.BringToFront();
        }

        private void WellCap_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // The list order (1 pF to 20 pF) is the SM301 well-depth index. The worker sets it
            // again with each balance (iCap), so a running measurement takes it there.
            pDataProcessing.iCap = e.Index;
            // A busy worker picks up the new index when it next balances; otherwise the index goes
            // straight to the device.
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy) pDataProcessing.balanceOK = true;
            else DeviceInit.m_KSPLIB301USB.SetWellDepth(0, e.Index);
        }

        private void b3DView_Click(object sender, ItemClickEventArgs e)
        {
            // Only a hidden view is replaced; an open one is shown again with its state.
            if (!m_view3D.Visible) m_view3D = new View3D(pDataProcessing.RpixelNum);
            m_view3D.Show(this);
        }

        private void bMAT_Click(object sender, ItemClickEventArgs e)
        {
            // A hidden dialog is replaced, an open one keeps its state.
            if (!m_MatDlg.Visible) m_MatDlg = new MATDlg(CurrentCh);
            // Without a visible cursor, the dialog opens with no recommendation.
            if (xyCursor1.Visible)
            {
                // The F1 round trip rounds to 0.1 nm, so 532.46 becomes 532.5; in wavenumber mode,
                // 18797 1/cm gives 532.0 nm.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                    m_MatDlg.RecommendedMat(Convert.ToDouble(xyCursor1.XPosition.ToString("F1")));
                else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                    m_MatDlg.RecommendedMat(Convert.ToDouble((10000000 / xyCursor1.XPosition).ToString("F1")));
                else
                {
                    // The pixel position is turned into a wavelength between neighbouring pixels.
                    int nRange = (int)xyCursor1.XPosition;
                    // For example, X 100.25 with WL[100] 500 and WL[101] 502 gives 500.5 nm; from
                    // the last pixel onward there is no next pixel, so no recommendation is made.
                    if (nRange < pDataProcessing.RpixelNum - 1)
                        m_MatDlg.RecommendedMat(DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange]
                            + (DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange + 1] - DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange]) * (xyCursor1.XPosition - nRange));
                }
            }
            if (!m_MatDlg.Visible) m_MatDlg.Show(this);
        }

        private void btRaman_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Toggles the window between spectrum and Raman display. Entering Raman mode loads the
            // stored settings into the Raman tab and applies them.
            bool toRaman = MDIMainFrm.m_properties[CurrentCh].eUIMode != MDIMainFrm.UIMode.Raman;
            MDIMainFrm.m_properties[CurrentCh].eUIMode = toRaman ? MDIMainFrm.UIMode.Raman : MDIMainFrm.UIMode.Spectra;
            if (toRaman)
            {
                // NumericUpDown rejects a value outside its limits, so the stored laser wavelength
                // must lie between 100 and 2000 nm.
                numRamanLaserWL.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL;
                chkxCrop.Checked = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bxCrop;
                chkyCrop.Checked = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.byCrop;
                numXstartRS.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.xStartRS;
                numXendRS.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.xEndRS;
                numYstartRS.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.yStartRS;
                numYendRS.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.yEndRS;
                // The enum value is used as the list index: 0 is airPLS and 1 is arPLS.
                comboBLCorMethod.SelectedIndex = (int)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod;
                numFactor.Value = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor;
                numOrder.Value = (decimal)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order;
                numIteration.Value = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations;
                chkRTFitting.Checked = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.RTBaseFitting;
                chkShowFullGraph.Checked = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bFullDataGraph;
                chkShowRamanTrend.Checked = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bShowRamanTrend;
                // RamanSet reads the stored settings, not these controls, so the controls only
                // mirror them.
                RamanSet();
            }
            TabRaman.Visible = toRaman;
            // Leaving Raman mode hides the Raman tab and returns to scope mode.
            SelectModeTab.SelectedTab = toRaman ? TabRaman : TabScope;
        }
        #endregion

        /// <summary>
        /// Sets up the run controls of the control bar (with the start-mode popup), the project
        /// bar, the bar dock controls and repository items, the spectrum graph's readouts, legend
        /// and T/R-Abs graph, and the Raman tab up to the Raman graph, which Part4 continues.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Item");
            this.tooltipFactor = new System.Windows.Forms.ToolTip(this.components);
            this.tooltipOrder = new System.Windows.Forms.ToolTip(this.components);
            this.tooltipIteration = new System.Windows.Forms.ToolTip(this.components);
            //
            // tsbtnSetScale
            //
            this.tsbtnSetScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsbtnSetScale_ItemClick);
            // 
            // bNextRead
            // 
            this.bNextRead.Caption = "Next";
            this.bNextRead.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.bNextRead.Glyph = global::ValteVio.Properties.Resources.Next;
            this.bNextRead.Id = 62;
            this.bNextRead.Name = "bNextRead";
            this.bNextRead.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bNextRead_Click);
            // 
            // bRun
            // 
            this.bRun.Caption = "Start";
            this.bRun.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.bRun.Glyph = global::ValteVio.Properties.Resources.play_24;
            this.bRun.Id = 63;
            this.bRun.Name = "bRun";
            this.bRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.b_play_Click);
            // 
            // barStartMenu
            // 
            this.barStartMenu.ActAsDropDown = true;
            this.barStartMenu.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barStartMenu.Caption = "Start Mode";
            this.barStartMenu.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.barStartMenu.DropDownControl = this.StartPopup;
            this.barStartMenu.Id = 127;
            this.barStartMenu.Name = "barStartMenu";
            this.barStartMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStartMenu_ItemClick);
            // 
            // StartPopup
            // 
            this.StartPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StartPopup.Controls.Add(this.label1);
            this.StartPopup.Controls.Add(this.nmOverlayCount);
            this.StartPopup.Controls.Add(this.rdStartModeGroup);
            this.StartPopup.Location = new System.Drawing.Point(480, 104);
            this.StartPopup.Manager = this.barManager1;
            this.StartPopup.Name = "StartPopup";
            this.StartPopup.Size = new System.Drawing.Size(220, 122);
            this.StartPopup.TabIndex = 13;
            this.StartPopup.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Overlay Count";
            // 
            // nmOverlayCount
            // 
            this.nmOverlayCount.Location = new System.Drawing.Point(120, 88);
            this.nmOverlayCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmOverlayCount.Name = "nmOverlayCount";
            this.nmOverlayCount.Size = new System.Drawing.Size(80, 23);
            this.nmOverlayCount.TabIndex = 2;
            this.nmOverlayCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmOverlayCount.ValueChanged += new System.EventHandler(this.nmOverlayCount_ValueChanged);
            // 
            // rdStartModeGroup
            // 
            this.rdStartModeGroup.Location = new System.Drawing.Point(12, 6);
            this.rdStartModeGroup.MenuManager = this.barManager1;
            this.rdStartModeGroup.Name = "rdStartModeGroup";
            this.rdStartModeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdStartModeGroup.Properties.Appearance.Options.UseBackColor = true;
            this.rdStartModeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdStartModeGroup.Properties.Columns = 1;
            this.rdStartModeGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Single Frame"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Overlay Continuous"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Overlay Bundle")});
            this.rdStartModeGroup.Size = new System.Drawing.Size(190, 76);
            this.rdStartModeGroup.TabIndex = 0;
            this.rdStartModeGroup.SelectedIndexChanged += new System.EventHandler(this.rdStartModeGroup_SelectedIndexChanged);
            // 
            // bPause
            // 
            this.bPause.Caption = "Stop";
            this.bPause.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.bPause.Glyph = global::ValteVio.Properties.Resources.stop_162;
            this.bPause.Id = 64;
            this.bPause.Name = "bPause";
            this.bPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bstop_1_Click);
            // 
            // bRecord
            // 
            this.bRecord.Caption = "Record";
            this.bRecord.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.bRecord.Glyph = global::ValteVio.Properties.Resources.record_24;
            this.bRecord.Id = 65;
            this.bRecord.Name = "bRecord";
            this.bRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bRecord_Click);
            // 
            // btnSnapShot
            // 
            this.btnSnapShot.Caption = "Snap Shot";
            this.btnSnapShot.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.btnSnapShot.Glyph = global::ValteVio.Properties.Resources.Snapshot;
            this.btnSnapShot.Id = 90;
            this.btnSnapShot.Name = "btnSnapShot";
            this.btnSnapShot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSnapShot_ItemClick);
            // 
            // bClipboard
            // 
            this.bClipboard.Caption = "Clipboard";
            this.bClipboard.CategoryGuid = new System.Guid("667d4884-56b2-45bd-a97a-24ad4e0f3078");
            this.bClipboard.Glyph = global::ValteVio.Properties.Resources.Clipboard;
            this.bClipboard.Id = 109;
            this.bClipboard.Name = "bClipboard";
            this.bClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bClipboard_ItemClick);
            // 
            // bar2
            // 
            bar2.BarName = "PJT Bar";
            bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar2.DockCol = 1;
            bar2.DockRow = 1;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.PJTName),
            new DevExpress.XtraBars.LinkPersistInfo(this.EdMemo, true)});
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.Text = "PJT Bar";
            // 
            // PJTName
            // 
            this.PJTName.Caption = "PROJECT NAME";
            this.PJTName.CategoryGuid = new System.Guid("9b59e003-3744-4333-a479-752a664dc4cc");
            this.PJTName.Id = 70;
            this.PJTName.Name = "PJTName";
            this.PJTName.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // EdMemo
            // 
            this.EdMemo.Caption = "Memo";
            this.EdMemo.CategoryGuid = new System.Guid("9b59e003-3744-4333-a479-752a664dc4cc");
            this.EdMemo.Edit = this.repositoryItemMemoExEdit1;
            this.EdMemo.Id = 80;
            this.EdMemo.Name = "EdMemo";
            this.EdMemo.Width = 200;
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1472, 102);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 849);
            this.barDockControlBottom.Size = new System.Drawing.Size(1472, 33);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 102);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 747);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1472, 102);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 747);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "barStaticItem3";
            this.barStaticItem3.Id = 34;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barHeaderItem1
            // 
            this.barHeaderItem1.Caption = "barHeaderItem1";
            this.barHeaderItem1.Id = 76;
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "barButtonItem12";
            this.barButtonItem12.Id = 86;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemToggleSwitch1
            // 
            this.repositoryItemToggleSwitch1.AutoHeight = false;
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            this.repositoryItemToggleSwitch1.OffText = "Off";
            this.repositoryItemToggleSwitch1.OnText = "On";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // DispY
            // 
            this.DispY.AutoSize = true;
            this.DispY.BackColor = System.Drawing.Color.Transparent;
            this.DispY.ForeColor = System.Drawing.Color.Crimson;
            this.DispY.Location = new System.Drawing.Point(370, 30);
            this.DispY.Name = "DispY";
            this.DispY.Size = new System.Drawing.Size(60, 15);
            this.DispY.TabIndex = 18;
            this.DispY.Text = "Y : 65535";
            // 
            // DispX
            // 
            this.DispX.AutoSize = true;
            this.DispX.BackColor = System.Drawing.Color.Transparent;
            this.DispX.ForeColor = System.Drawing.Color.Blue;
            this.DispX.Location = new System.Drawing.Point(370, 10);
            this.DispX.Name = "DispX";
            this.DispX.Size = new System.Drawing.Size(46, 15);
            this.DispX.TabIndex = 9;
            this.DispX.Text = "X : 500";
            // 
            // TRAbsGraph
            // 
            this.TRAbsGraph.BackColor = System.Drawing.Color.Transparent;
            this.TRAbsGraph.Border = NationalInstruments.UI.Border.None;
            this.TRAbsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TRAbsGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TRAbsGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.TRAbsGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
            this.TRAbsGraph.Location = new System.Drawing.Point(0, 0);
            this.TRAbsGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.TRAbsGraph.Name = "TRAbsGraph";
            this.TRAbsGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.TRAbsGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.TRAbsGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.TRAbsPlot});
            this.TRAbsGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.TRAbsGraph.Size = new System.Drawing.Size(1020, 320);
            this.TRAbsGraph.TabIndex = 5;
            this.TRAbsGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis3});
            this.TRAbsGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            this.TRAbsGraph.ZoomAnimation = false;
            this.TRAbsGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.TRAbsGraph_PlotAreaMouseMove);
            // 
            // TRAbsPlot
            // 
            this.TRAbsPlot.CanScaleYAxis = true;
            this.TRAbsPlot.HistoryCapacity = 1;
            this.TRAbsPlot.LineColor = System.Drawing.Color.SeaGreen;
            this.TRAbsPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.TRAbsPlot.XAxis = this.xAxis3;
            this.TRAbsPlot.YAxis = this.yAxis3;
            // 
            // xAxis3
            // 
            this.xAxis3.Caption = "Wavelength(nm)";
            this.xAxis3.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis3.MajorDivisions.GridVisible = true;
            // 
            // yAxis3
            // 
            this.yAxis3.Caption = "Transmittance(%)";
            this.yAxis3.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis3.MajorDivisions.GridVisible = true;
            this.yAxis3.Range = NationalInstruments.UI.Range.Parse("-10, 110");
            // 
            // UserLegend
            // 
            this.UserLegend.Controls.Add(this.m_listViewEx);
            this.UserLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UserLegend.Location = new System.Drawing.Point(0, 310);
            this.UserLegend.Name = "UserLegend";
            this.UserLegend.Size = new System.Drawing.Size(1468, 20);
            this.UserLegend.TabIndex = 11;
            // 
            // m_listViewEx
            // 
            this.m_listViewEx.AllowColumnReorder = true;
            this.m_listViewEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.m_listViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewEx.FullRowSelect = false;
            this.m_listViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_listViewEx.HideSelection = false;
            this.m_listViewEx.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.m_listViewEx.Name = "m_listViewEx";
            this.m_listViewEx.View = System.Windows.Forms.View.Details;
            // 
            // TabScope
            // 
            this.TabScope.AttachedControl = this.TabScopePanel;
            this.TabScope.GlobalItem = false;
            this.TabScope.Name = "TabScope";
            this.TabScope.Text = "Scope Mode";
            this.SelectModeTab.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.SelectModeTab_SelectedTabChanged);
            // 
            // TabRamanPanel
            // 
            this.TabRamanPanel.Controls.Add(this.RamanSplitContainer);
            this.TabRamanPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabRamanPanel.Location = new System.Drawing.Point(0, 0);
            this.TabRamanPanel.Name = "TabRamanPanel";
            this.TabRamanPanel.Size = new System.Drawing.Size(1472, 719);
            this.TabRamanPanel.TabIndex = 0;
            this.TabRamanPanel.TabItem = this.TabRaman;
            // 
            // RamanSplitContainer
            // 
            this.RamanSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RamanSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.RamanSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.RamanSplitContainer.Name = "RamanSplitContainer";
            // 
            // RamanSplitContainer.Panel1
            // 
            this.RamanSplitContainer.Panel1.Controls.Add(this.tabControl1);
            // 
            // RamanSplitContainer.Panel2
            // 
            this.RamanSplitContainer.Panel2.Controls.Add(this.RamanGraphsplitContainer);
            this.RamanSplitContainer.Size = new System.Drawing.Size(1472, 719);
            this.RamanSplitContainer.SplitterDistance = 227;
            this.RamanSplitContainer.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSetRaman);
            this.tabControl1.Controls.Add(this.tabLibRaman);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(227, 719);
            this.tabControl1.TabIndex = 0;
            // 
            // tabSetRaman
            // 
            this.tabSetRaman.Controls.Add(this.label14);
            this.tabSetRaman.Controls.Add(this.groupBox3);
            this.tabSetRaman.Controls.Add(this.groupBox5);
            this.tabSetRaman.Controls.Add(this.label12);
            this.tabSetRaman.Controls.Add(this.groupBox2);
            this.tabSetRaman.Controls.Add(this.label11);
            this.tabSetRaman.Controls.Add(this.groupBox1);
            this.tabSetRaman.Controls.Add(this.groupBox4);
            this.tabSetRaman.Location = new System.Drawing.Point(4, 24);
            this.tabSetRaman.Name = "tabSetRaman";
            this.tabSetRaman.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetRaman.Size = new System.Drawing.Size(219, 691);
            this.tabSetRaman.TabIndex = 0;
            this.tabSetRaman.Text = "Setting";
            this.tabSetRaman.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "Raman Setting";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.numRamanLaserWL);
            this.groupBox3.Controls.Add(this.btnRamanSet);
            this.groupBox3.Location = new System.Drawing.Point(6, 26);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(207, 84);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Laser";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Wavelength(nm)";
            // 
            // numRamanLaserWL
            // 
            this.numRamanLaserWL.DecimalPlaces = 1;
            this.numRamanLaserWL.Location = new System.Drawing.Point(110, 22);
            this.numRamanLaserWL.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRamanLaserWL.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numRamanLaserWL.Name = "numRamanLaserWL";
            this.numRamanLaserWL.Size = new System.Drawing.Size(88, 23);
            this.numRamanLaserWL.TabIndex = 1;
            this.numRamanLaserWL.Value = new decimal(new int[] { 532, 0, 0, 0 });
            // 
            // btnRamanSet
            // 
            this.btnRamanSet.Location = new System.Drawing.Point(110, 52);
            this.btnRamanSet.Name = "btnRamanSet";
            this.btnRamanSet.Size = new System.Drawing.Size(88, 25);
            this.btnRamanSet.TabIndex = 2;
            this.btnRamanSet.Text = "Set";
            this.btnRamanSet.UseVisualStyleBackColor = true;
            this.btnRamanSet.Click += new System.EventHandler(this.btnRamanSet_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkShowRamanTrend);
            this.groupBox5.Controls.Add(this.chkShowFullGraph);
            this.groupBox5.Location = new System.Drawing.Point(6, 116);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(207, 72);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "View";
            // 
            // chkShowRamanTrend
            // 
            this.chkShowRamanTrend.AutoSize = true;
            this.chkShowRamanTrend.Location = new System.Drawing.Point(10, 22);
            this.chkShowRamanTrend.Name = "chkShowRamanTrend";
            this.chkShowRamanTrend.Size = new System.Drawing.Size(92, 19);
            this.chkShowRamanTrend.TabIndex = 0;
            this.chkShowRamanTrend.Text = "Show Trend";
            this.chkShowRamanTrend.UseVisualStyleBackColor = true;
            // 
            // chkShowFullGraph
            // 
            this.chkShowFullGraph.AutoSize = true;
            this.chkShowFullGraph.Checked = true;
            this.chkShowFullGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowFullGraph.Location = new System.Drawing.Point(10, 46);
            this.chkShowFullGraph.Name = "chkShowFullGraph";
            this.chkShowFullGraph.Size = new System.Drawing.Size(150, 19);
            this.chkShowFullGraph.TabIndex = 1;
            this.chkShowFullGraph.Text = "Show Wavenumber Graph";
            this.chkShowFullGraph.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 15);
            this.label12.TabIndex = 3;
            this.label12.Text = "Baseline Correction";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBLCorMethod);
            this.groupBox2.Controls.Add(this.btnBLCorrection);
            this.groupBox2.Controls.Add(this.btnBLCalc);
            this.groupBox2.Controls.Add(this.chkRTFitting);
            this.groupBox2.Controls.Add(this.lable11);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numIteration);
            this.groupBox2.Controls.Add(this.numOrder);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.numFactor);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(6, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(207, 198);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Baseline";
            // 
            // comboBLCorMethod
            // 
            this.comboBLCorMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBLCorMethod.FormattingEnabled = true;
            this.comboBLCorMethod.Items.AddRange(new object[] {
            "airPLS",
            "arPLS"});
            this.comboBLCorMethod.Location = new System.Drawing.Point(80, 22);
            this.comboBLCorMethod.Name = "comboBLCorMethod";
            this.comboBLCorMethod.Size = new System.Drawing.Size(118, 23);
            this.comboBLCorMethod.TabIndex = 1;
            // 
            // btnBLCorrection
            // 
            this.btnBLCorrection.BackColor = System.Drawing.Color.Black;
            this.btnBLCorrection.ForeColor = System.Drawing.Color.White;
            this.btnBLCorrection.Location = new System.Drawing.Point(104, 164);
            this.btnBLCorrection.Name = "btnBLCorrection";
            this.btnBLCorrection.Size = new System.Drawing.Size(94, 25);
            this.btnBLCorrection.TabIndex = 10;
            this.btnBLCorrection.Text = "Correction OFF";
            this.btnBLCorrection.UseVisualStyleBackColor = false;
            this.btnBLCorrection.Click += new System.EventHandler(this.btnBLCorrection_Click);
            // 
            // btnBLCalc
            // 
            this.btnBLCalc.Location = new System.Drawing.Point(10, 164);
            this.btnBLCalc.Name = "btnBLCalc";
            this.btnBLCalc.Size = new System.Drawing.Size(88, 25);
            this.btnBLCalc.TabIndex = 9;
            this.btnBLCalc.Text = "Calc";
            this.btnBLCalc.UseVisualStyleBackColor = true;
            this.btnBLCalc.Click += new System.EventHandler(this.btnBLCalc_Click);
            // 
            // chkRTFitting
            // 
            this.chkRTFitting.AutoSize = true;
            this.chkRTFitting.Location = new System.Drawing.Point(10, 142);
            this.chkRTFitting.Name = "chkRTFitting";
            this.chkRTFitting.Size = new System.Drawing.Size(120, 19);
            this.chkRTFitting.TabIndex = 8;
            this.chkRTFitting.Text = "Real-time Fitting";
            this.chkRTFitting.UseVisualStyleBackColor = true;
            // 
            // lable11
            // 
            this.lable11.AutoSize = true;
            this.lable11.Location = new System.Drawing.Point(10, 26);
            this.lable11.Name = "lable11";
            this.lable11.Size = new System.Drawing.Size(49, 15);
            this.lable11.TabIndex = 0;
            this.lable11.Text = "Method";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "Iterations";
            // 
            // numIteration
            // 
            this.numIteration.Location = new System.Drawing.Point(80, 112);
            this.numIteration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numIteration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numIteration.Name = "numIteration";
            this.numIteration.Size = new System.Drawing.Size(118, 23);
            this.numIteration.TabIndex = 7;
            this.tooltipIteration.SetToolTip(this.numIteration, "Maximum number of fitting iterations");
            this.numIteration.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numOrder
            // 
            this.numOrder.Location = new System.Drawing.Point(80, 82);
            this.numOrder.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numOrder.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numOrder.Name = "numOrder";
            this.numOrder.Size = new System.Drawing.Size(118, 23);
            this.numOrder.TabIndex = 5;
            this.tooltipOrder.SetToolTip(this.numOrder, "Order of the difference penalty");
            this.numOrder.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 15);
            this.label10.TabIndex = 4;
            this.label10.Text = "Order";
            // 
            // numFactor
            // 
            this.numFactor.Location = new System.Drawing.Point(80, 52);
            this.numFactor.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numFactor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFactor.Name = "numFactor";
            this.numFactor.Size = new System.Drawing.Size(118, 23);
            this.numFactor.TabIndex = 3;
            this.tooltipFactor.SetToolTip(this.numFactor, "Smoothness (lambda) of the fitted baseline");
            this.numFactor.Value = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 15);
            this.label9.TabIndex = 2;
            this.label9.Text = "Factor";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 422);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 15);
            this.label11.TabIndex = 5;
            this.label11.Text = "Axis Range";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkxCrop);
            this.groupBox1.Controls.Add(this.numXendRS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numXstartRS);
            this.groupBox1.Location = new System.Drawing.Point(6, 442);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 84);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "X : Raman Shift(1/cm)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(108, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "End";
            // 
            // chkxCrop
            // 
            this.chkxCrop.AutoSize = true;
            this.chkxCrop.Location = new System.Drawing.Point(10, 22);
            this.chkxCrop.Name = "chkxCrop";
            this.chkxCrop.Size = new System.Drawing.Size(53, 19);
            this.chkxCrop.TabIndex = 0;
            this.chkxCrop.Text = "Crop";
            this.chkxCrop.UseVisualStyleBackColor = true;
            // 
            // numXendRS
            // 
            this.numXendRS.Location = new System.Drawing.Point(140, 48);
            this.numXendRS.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numXendRS.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numXendRS.Name = "numXendRS";
            this.numXendRS.Size = new System.Drawing.Size(60, 23);
            this.numXendRS.TabIndex = 4;
            this.numXendRS.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Start";
            // 
            // numXstartRS
            // 
            this.numXstartRS.Location = new System.Drawing.Point(44, 48);
            this.numXstartRS.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numXstartRS.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.numXstartRS.Name = "numXstartRS";
            this.numXstartRS.Size = new System.Drawing.Size(60, 23);
            this.numXstartRS.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.chkyCrop);
            this.groupBox4.Controls.Add(this.numYendRS);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.numYstartRS);
            this.groupBox4.Location = new System.Drawing.Point(6, 532);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(207, 84);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Y : Intensity";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(150, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 15);
            this.label13.TabIndex = 5;
            this.label13.Text = "(a.u.)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(108, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "End";
            // 
            // chkyCrop
            // 
            this.chkyCrop.AutoSize = true;
            this.chkyCrop.Location = new System.Drawing.Point(10, 22);
            this.chkyCrop.Name = "chkyCrop";
            this.chkyCrop.Size = new System.Drawing.Size(53, 19);
            this.chkyCrop.TabIndex = 0;
            this.chkyCrop.Text = "Crop";
            this.chkyCrop.UseVisualStyleBackColor = true;
            // 
            // numYendRS
            // 
            this.numYendRS.Location = new System.Drawing.Point(140, 48);
            this.numYendRS.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numYendRS.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
            this.numYendRS.Name = "numYendRS";
            this.numYendRS.Size = new System.Drawing.Size(60, 23);
            this.numYendRS.TabIndex = 4;
            this.numYendRS.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "Start";
            // 
            // numYstartRS
            // 
            this.numYstartRS.Location = new System.Drawing.Point(44, 48);
            this.numYstartRS.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numYstartRS.Minimum = new decimal(new int[] { 65535, 0, 0, -2147483648 });
            this.numYstartRS.Name = "numYstartRS";
            this.numYstartRS.Size = new System.Drawing.Size(60, 23);
            this.numYstartRS.TabIndex = 2;
            // 
            // tabLibRaman
            // 
            this.tabLibRaman.Controls.Add(this.progressRamanMatching);
            this.tabLibRaman.Controls.Add(this.btnRamanmatching);
            this.tabLibRaman.Controls.Add(this.gridCtrRamanLib);
            this.tabLibRaman.Controls.Add(this.btn_OpenRamanLib);
            this.tabLibRaman.Location = new System.Drawing.Point(4, 24);
            this.tabLibRaman.Name = "tabLibRaman";
            this.tabLibRaman.Padding = new System.Windows.Forms.Padding(3);
            this.tabLibRaman.Size = new System.Drawing.Size(219, 691);
            this.tabLibRaman.TabIndex = 1;
            this.tabLibRaman.Text = "Library";
            this.tabLibRaman.UseVisualStyleBackColor = true;
            // 
            // progressRamanMatching
            // 
            this.progressRamanMatching.Location = new System.Drawing.Point(6, 38);
            this.progressRamanMatching.Name = "progressRamanMatching";
            this.progressRamanMatching.Size = new System.Drawing.Size(207, 18);
            this.progressRamanMatching.TabIndex = 2;
            this.progressRamanMatching.Visible = false;
            // 
            // btnRamanmatching
            // 
            this.btnRamanmatching.Location = new System.Drawing.Point(113, 6);
            this.btnRamanmatching.Name = "btnRamanmatching";
            this.btnRamanmatching.Size = new System.Drawing.Size(100, 27);
            this.btnRamanmatching.TabIndex = 1;
            this.btnRamanmatching.Text = "Matching";
            this.btnRamanmatching.UseVisualStyleBackColor = true;
            this.btnRamanmatching.Click += new System.EventHandler(this.btnRamanmatching_Click);
            // 
            // gridCtrRamanLib
            // 
            this.gridCtrRamanLib.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCtrRamanLib.Location = new System.Drawing.Point(6, 60);
            this.gridCtrRamanLib.MainView = this.gridRamanLib;
            this.gridCtrRamanLib.Name = "gridCtrRamanLib";
            this.gridCtrRamanLib.Size = new System.Drawing.Size(207, 625);
            this.gridCtrRamanLib.TabIndex = 3;
            this.gridCtrRamanLib.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridRamanLib});
            // 
            // gridRamanLib
            // 
            this.gridRamanLib.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridRamanLib.GridControl = this.gridCtrRamanLib;
            this.gridRamanLib.Name = "gridRamanLib";
            this.gridRamanLib.OptionsView.ShowIndicator = false;
            this.gridRamanLib.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridRamanLib_CustomColumnSort);
            this.gridRamanLib.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridRamanLib_RowCellStyle);
            this.gridRamanLib.DoubleClick += new System.EventHandler(this.gridRamanLib_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Name";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Rank";
            this.gridColumn2.FieldName = "Rank";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 40;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "RRUFF";
            this.gridColumn3.FieldName = "RRUFF";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 45;
            // 
            // btn_OpenRamanLib
            // 
            this.btn_OpenRamanLib.Location = new System.Drawing.Point(6, 6);
            this.btn_OpenRamanLib.Name = "btn_OpenRamanLib";
            this.btn_OpenRamanLib.Size = new System.Drawing.Size(100, 27);
            this.btn_OpenRamanLib.TabIndex = 0;
            this.btn_OpenRamanLib.Text = "Open Library";
            this.btn_OpenRamanLib.UseVisualStyleBackColor = true;
            this.btn_OpenRamanLib.Click += new System.EventHandler(this.btn_OpenRamanLib_Click);
            // 
            // RamanGraphsplitContainer
            // 
            this.RamanGraphsplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RamanGraphsplitContainer.Location = new System.Drawing.Point(0, 0);
            this.RamanGraphsplitContainer.Name = "RamanGraphsplitContainer";
            this.RamanGraphsplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // RamanGraphsplitContainer.Panel1
            // 
            this.RamanGraphsplitContainer.Panel1.Controls.Add(this.DispRamanX);
            this.RamanGraphsplitContainer.Panel1.Controls.Add(this.DispRamanY);
            this.RamanGraphsplitContainer.Panel1.Controls.Add(this.RamanGraph);
            this.RamanGraphsplitContainer.Panel1.Controls.Add(this.RamanLegendPanel);
            // 
            // RamanGraphsplitContainer.Panel2
            // 
            this.RamanGraphsplitContainer.Panel2.Controls.Add(this.splitContanerMiniGraph);
            this.RamanGraphsplitContainer.Size = new System.Drawing.Size(1241, 719);
            this.RamanGraphsplitContainer.SplitterDistance = 515;
            this.RamanGraphsplitContainer.TabIndex = 0;
            // 
            // RamanGraph
            // 
            this.RamanGraph.BackColor = System.Drawing.Color.Transparent;
            this.RamanGraph.Border = NationalInstruments.UI.Border.None;
            this.RamanGraph.Caption = "PROJECT NAME";
            this.RamanGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.RamanGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.RamanGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.RamanGraph.CaptionVisible = false;
            this.RamanGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor2});
            this.RamanGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RamanGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        }
    }
}
