/*
 * Builds and drives the measurement window for one spectrometer channel. The constructor creates a
 * DataProcessing object and links it back to this form. It then configures the graph axes, the
 * toolbar and the two result tables from the channel's entry in MDIMainFrm.m_properties and from
 * the device's CCD and interface type. changeXrange switches the spectrum's x-axis between pixel
 * numbers and wavelengths from WLTable. It replots the live and imported data and converts the
 * cursor position into the new unit. The range it stores in RangeMin/RangeMax is what Reset_Click
 * and AutoScale_Click later restore, and GetDarkData times one acquisition and sets the progress
 * state from the processing flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using NationalInstruments;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ValteVio.popup;
using System.Runtime.InteropServices;
using ValteVio.color;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ValteVio
{
    /// <summary>
    /// Data 측정 Form 구성 Class
    /// </summary>
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Acquisition and processing object for this channel. The constructor points its
        /// pFormDataSROES back at this form, so each side holds a reference to the other.
        /// </summary>
        public DataProcessing pDataProcessing;
        public AddDataDelegate addDataDel;
        
        public XYPointAnnotation[] PeakAnnotation;
        public ListViewItem[] m_ListViewItem;
        public System.Data.DataTable TRResTable;
        public FindPeakList m_FindPeakList;
        public FindPeakList.PEAKDATA[] m_PEAKDATA;
        MATDlg m_MatDlg;
        View3D m_view3D;
        ViewDarkRef m_viewDark;
        public int CurrentCh;

        /// <summary>
        /// X-axis limits written by changeXrange: 1 to RpixelNum in pixel mode, or the first and
        /// last WLTable entries in wavelength mode. Reset_Click and AutoScale_Click restore xAxis1
        /// to these.
        /// </summary>
        double RangeMax, RangeMin;
        /// <summary>
        /// Y limits applied by Reset_Click, which reloads YRangeMax from the channel's
        /// YAxisMaxValue when the graph mode is StripChart or ScopeMode.
        /// </summary>
        int YRangeMax, YRangeMin = 0;
        /// <summary>
        /// Toggled by AutoScale_Click; true while the button caption reads "Fixed".
        /// </summary>
        bool bAutoscale_flag = false;

        public int CurViewMode;
        public bool btdark, stDark, bSelAnalchange;
        bool stRef, strefline;
        
        public double[] intensityPeak;
        public double[] fFWHM;
        public double[] locationPeak;
        public double[] secondDerivativesPeak;

        bool RMSviewstate;

        public MDIMainFrm.DistanceItemList DistanceScanTest;
        public MDIMainFrm.DistanceItemList DistanceItemFor3D;
        public List<double[]> DistanceParamDataArrayFor3D;
        public string[] ParamTagForDistanceFor3D;
        public double[][] DisRawDataFor3D;

        /// <summary>
        /// Backing table for the DSTable grid; its columns are added by DataGridInit.
        /// </summary>
        private DataTable DSData = new System.Data.DataTable("SQData");
        IcVision m_IcVision;
        bool stLensCtl;

        double processTtime;
        public SuperTooltip Graph_3D = new SuperTooltip();

        short SP_TRIGGER_INTERNAL = 11;
        short SP_TRIGGER_EXTERNAL = 12; 

        short SW_TRIGGER = 0;
        short FREERUN_PREV = 1;
        short FREERUN_NEXT = 2;

        short FALLING_EDGE = 0;
        short RISING_EDGE = 1;

        bool bDisplayImport;

        public GenerateDataDelegate GenerateDataDelegateInstance = null;
        public DelegateStageMoveCompleteDraw DelegateStageMoveCompleteDrawInstance = null;
        public CursorIntpData m_xyCursorPos = default(CursorIntpData);
        public bool bSPEAStart = false;
        public bool PseudoATestScan = false;

        /// <summary>
        /// Order matters here: InitializeComponent runs first because every later step touches
        /// designer controls. The processing object is created and initialised before the CCD-type
        /// checks read tCCDType. The axis setup and changeXrange need RpixelNum and WLTable from
        /// it.
        /// </summary>
        public DataSROES(int ChannelNum, MDIMainFrm.EInterfaceType InterfaceType)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ValteVio_SP;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            ScanTab.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            GenerateDataDelegateInstance = new GenerateDataDelegate(GenerateData);
            DelegateStageMoveCompleteDrawInstance = new DelegateStageMoveCompleteDraw(StageMoveCompleteDraw);
            // Creates the processing object for this channel and interface when none is set yet.
            if (pDataProcessing == null) pDataProcessing = new DataProcessing(ChannelNum, InterfaceType);

            pDataProcessing.pFormDataSROES = this;

            //Simulation, Marker 기능 
            CalCCT.Visible = false;
            strSimInfo.Visible = false;
            warningBox.Visible = false;
            CurViewMode = 0;

            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX) btnViewVision.Enabled = false;

            xySimCursor.Visible = false;

            Graph_3D.DefaultFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            Graph_3D.SetSuperTooltip(b3DView, new SuperTooltipInfo("3D Graph", "", "실시간 스펙트럼 데이터를 Time, Wavelength, Intensity 의 x,y,z 축으로 3D Graph를 표현합니다.", global::ValteVio.Properties.Resources._3d_graph, null, eTooltipColor.Lemon));

            // Starts the trend graph's sequence position at half the plot area's height, e.g. 200
            // for a 400-pixel-high plot area.
            pDataProcessing.SeqCurStrPos = TrendGraph.PlotAreaBounds.Height / 2;

            CurrentCh = ChannelNum;
            pDataProcessing.InitDevice();
            // True when tCCDType is S7031, S10141, G9212 or G9212_256; those types show the TEC
            // button and separator.
            if (!(pDataProcessing.tCCDType != MDIMainFrm.CCDType.SP_CCD_S7031 && pDataProcessing.tCCDType != MDIMainFrm.CCDType.SP_CCD_S10141 && pDataProcessing.tCCDType != MDIMainFrm.CCDType.SP_CCD_G9212) || pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_G9212_256)
            {
                bTEC.Visible = true;
                sepTEC.Visible = true;
            } 
            else if (pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_PBS)
            {
                bTEC.Visible = true;
                sepTEC.Visible = true;
                btBalance.Visible = true;
                sepBalance.Visible = true;
                IntTimeStatus.Size = new Size(120, 19);
                // The PBS branch also widens the integration-time label and selects the well
                // capacity from the first SM301 callback value.
                WellCap.SelectedIndex = MDIMainFrm.m_ParamSM301.callback_WellCapacity[0];
            }
            else if (pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_SIMULATION)
            {
                this.Text = "Simulation";
                strSimInfo.Visible = true;
                xySimCursor.Visible = true;
                // Simulation mode retitles the window and shows the simulation info and cursor at
                // the origin.
                xySimCursor.MoveCursor(0, 0);
            }

            m_view3D = new View3D(CurrentCh);
            m_MatDlg = new MATDlg(CurrentCh);
            m_viewDark = new ViewDarkRef(CurrentCh, "Dark Scan", false);

            xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;

            yAxis1.Caption = "Intensity(a.u.)";


            RealPlot.LineColor = MDIMainFrm.m_properties[CurrentCh].linecolor;
            if (MDIMainFrm.m_properties[CurrentCh].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
            {
                yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(FormatStringMode.Numeric, "G5");
            }
            else
            {
                yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(FormatStringMode.Numeric, "E4");
            }

            if (!(pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)) 
            {
                RMSCalc.Enabled = false;
                RMSStatus.Text = "RMS view";
            }
            else
            {
                RMSCalc.Enabled = true;
                RMSStatus.Text = "Temp. Balance : ";
            }

            // The caption is assigned inside the test, so it takes the project name first and is
            // replaced by "PROJECT NAME" only when that name is null or empty.
            if (string.IsNullOrEmpty(SpectraGraph.Caption = MDIMainFrm.m_properties[CurrentCh].prjName)) SpectraGraph.Caption = "PROJECT NAME";

            // Hides the TEC and balance buttons and separators regardless of which CCD branch ran
            // above. The other settings made in those branches stay.
            sepTEC.Visible = sepBalance.Visible = btBalance.Visible = bTEC.Visible = false;


            strSelModel.Text = pDataProcessing.GetModelName + " : " + MDIMainFrm.m_properties[CurrentCh].strSerial.ToString();
            changeXrange(CurrentCh);

            // SM301 shows the integration time in parentheses: 10 gives "(10.0ms)", other
            // interfaces give "10.0ms".
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301) IntTimeStatus.Text = "(" + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms)";
            else IntTimeStatus.Text = MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms";


            //Tab Control Setting
            TabSetinit();
            // Clears the thread data and the spectrum graph before the trend graph is configured.
            pDataProcessing.ThreadData = null;
            SpectraGraph.ClearData();

            pDataProcessing.SetTrendProperty();
            SetTrendGraphMode();
            // Automatic dark correction starts on or off as the channel's OffsetACorr property
            // says.
            if (MDIMainFrm.m_properties[CurrentCh].OffsetACorr) AutoDarkCor(true);
            else AutoDarkCor(false);
            
            InvokeProgressState(EnumProgressState.Stop);

            RealPlot.ClearData();
            DataGridInit();
        }
        /// <summary>
        /// Moves the main graph panel into the second panel of the top split and fills it. The
        /// lower splitter then goes at 60% of the container height, e.g. 300 for a height of 500.
        /// </summary>
        private void TabSetinit()
        {
            this.splitContTop.Panel2.Controls.Add(PanelMainGraph);
            PanelMainGraph.Dock = DockStyle.Fill;
            PanelMainGraph.BringToFront();

            splitContainer.SplitterPosition = (int)(splitContainer.Height * 0.6);

            InitTRTable();
            SelectModeTab.SelectedTabIndex = 0;
            SpectraGraph.Visible = true;
        }
        public void ColorFormInit()
        {
            pDataProcessing.spColorCtl = new ColorCtl(DeviceInit.m_CurrentData[CurrentCh].WLTable, pDataProcessing.RpixelNum, CurrentCh);
        }
        /// <summary>
        /// Builds a fresh four-column table with Count, Color, WL and Value. Count is the primary
        /// key, so adding a second row with the same Count throws. All columns are read-only, so
        /// values are set when a row is added and cannot be edited afterwards.
        /// </summary>
        public void InitTRTable()
        {
            TRResTable = new System.Data.DataTable();
            DataColumn dtColumn = new DataColumn("Count", typeof(String));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            TRResTable.Columns.Add(dtColumn);
            TRResTable.PrimaryKey = new DataColumn[] { dtColumn };

            dtColumn = new DataColumn("Color", typeof(System.Windows.Forms.Design.FolderNameEditor));
            dtColumn.AllowDBNull = true;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            TRResTable.Columns.Add(dtColumn);

            dtColumn = new DataColumn("WL", typeof(String));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            TRResTable.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Value", typeof(String));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            TRResTable.Columns.Add(dtColumn);

        }
        /// <summary>
        /// Clears the grid's columns, adds five columns to DSData and binds it to DSTable. DSData
        /// keeps its columns between calls and a repeated column name throws, so this is called
        /// from the constructor.
        /// </summary>
        private void DataGridInit()
        {
            DSTable.Columns.Clear();

            DataColumn dtColumn = new DataColumn("No.", typeof(Int32));
            dtColumn.AllowDBNull = false;
            // Row numbers must be unique across the table.
            dtColumn.Unique = true;
            dtColumn.ReadOnly = true;
            DSData.Columns.Add(dtColumn);

            dtColumn = new DataColumn("X", typeof(Int32));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            DSData.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Y", typeof(Int32));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            DSData.Columns.Add(dtColumn);

            dtColumn = new DataColumn("PseudoA", typeof(Double));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            DSData.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Hold", typeof(Int32));
            dtColumn.AllowDBNull = false;
            dtColumn.Unique = false;
            dtColumn.ReadOnly = true;
            DSData.Columns.Add(dtColumn);

            DSTable.DataSource = DSData;

            DSTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DSTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Grid column indices follow the order the columns were added to DSData: No., X, Y,
            // PseudoA, Hold. The first three get fixed widths of 40, 50 and 50, and the last two
            // share the rest.
            DSTable.Columns[0].Resizable = DataGridViewTriState.False;
            DSTable.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[0].Width = 40;

            DSTable.Columns[1].Resizable = DataGridViewTriState.False;
            DSTable.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[1].Width = 50;

            DSTable.Columns[2].Resizable = DataGridViewTriState.False;
            DSTable.Columns[2].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[2].Width = 50;

            DSTable.Columns[3].Resizable = DataGridViewTriState.False;
            DSTable.Columns[3].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DSTable.Columns[4].Resizable = DataGridViewTriState.False;
            DSTable.Columns[4].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #region <UI Unit>
        public void ToolstripBEnable(ToolStripButton pControl, bool state)
        {
            pControl.Enabled = state;
        }

        public void ProgressValue(int value)
        {
            progressRun.Value = value;
        }
        #endregion

        /// <summary>
        /// Same rule as the constructor uses, applied to a given channel.
        /// </summary>
        public void changePrjName(int ChannelNum)
        {
            if (string.IsNullOrEmpty(SpectraGraph.Caption = MDIMainFrm.m_properties[ChannelNum].prjName)) SpectraGraph.Caption = "PROJECT NAME";
        }

        /// <summary>
        /// Restores both axes to the stored ranges. In StripChart or ScopeMode the Y maximum is
        /// refreshed from the channel's settings first.
        /// </summary>
        private void Reset_Click(object sender, EventArgs e)
        {
            if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.StripChart || pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode) YRangeMax = MDIMainFrm.m_properties[CurrentCh].YAxisMaxValue;
            xAxis1.Range = new Range(RangeMin, RangeMax);
            yAxis1.Range = new Range(YRangeMin, YRangeMax);
        }
        /// <summary>
        /// Rebuilds plotXArray in the channel's view unit and replots the live spectrum, and the
        /// imported one when bDisplayImport is set. It then converts the cursor's X position into
        /// the new unit, so it stays on the same spot of the spectrum.
        /// </summary>
        public void changeXrange(int ChannelNum)
        {
            if (MDIMainFrm.m_properties[ChannelNum].pViewMode == ValteVio.MDIMainFrm.CViewMode.Pixel)
            {
                RangeMin = 1;
                RangeMax = pDataProcessing.RpixelNum;
                xAxis1.Caption = "Pixel";
                xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(FormatStringMode.Numeric, "Pixel 0");
                // Pixel numbers are 1-based: with RpixelNum 1024, plotXArray holds 1 to 1024.
                for (int i = 0; i < pDataProcessing.RpixelNum; i++) pDataProcessing.plotXArray[i] = i + 1;
                RealPlot.ClearData();
                RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                if (bDisplayImport)
                {
                    LoadPlot.ClearData();
                    LoadPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.importDataArray, 0, pDataProcessing.RpixelNum);
                }

                // Finds the first WLTable entry at or above the cursor's wavelength and
                // interpolates a fractional pixel. If no entry reaches it, the cursor keeps its
                // value.
                for (int i = 0; i < pDataProcessing.RpixelNum; i++)
                {
                    double pValue = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                    if (pValue >= xyCursor1.XPosition)
                    {
                        // A cursor at or below the first wavelength snaps to pixel 1.
                        if (i == 0) { xyCursor1.XPosition = 1; break; }
                        double pOldValue = DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1];
                        // Evaluates as i + (cursor - pOld) / (pValue - pOld). With
                        // WLTable[i-1]=500, WLTable[i]=502 and the cursor at 501, this gives i +
                        // 0.5, halfway between pixels i and i+1.
                        xyCursor1.XPosition = i + 1 / ((pValue - pOldValue) / (xyCursor1.XPosition - pOldValue));
                        break;
                    }
                }
            }
            else
            {
                xAxis1.Caption = "Wavelength(nm)";
                xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(FormatStringMode.Numeric, "Wavelength 0.#");
                // The wavelength range runs from the first to the last calibrated pixel.
                RangeMin = RangeMin = DeviceInit.m_CurrentData[ChannelNum].WLTable[0];
                RangeMax = DeviceInit.m_CurrentData[ChannelNum].WLTable[pDataProcessing.RpixelNum - 1];
                for (int i = 0; i < pDataProcessing.RpixelNum; i++) 
                    pDataProcessing.plotXArray[i] = DeviceInit.m_CurrentData[ChannelNum].WLTable[i];
                
                RealPlot.ClearData();
                RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                if (bDisplayImport)
                {
                    LoadPlot.ClearData();
                    // In wavelength mode the imported data is plotted against its own wavelength
                    // array, importWL. In pixel mode it uses plotXArray.
                    LoadPlot.PlotXY(pDataProcessing.importWL, pDataProcessing.importDataArray, 0, pDataProcessing.RpixelNum);
                }
                int intWavelengthInteger;
                double dWavelengthDecimal;
                // Converts a fractional pixel to a wavelength: pixel n is WLTable[n-1], and the
                // fraction interpolates toward WLTable[n].
                intWavelengthInteger = (int)(xyCursor1.XPosition);
                dWavelengthDecimal = xyCursor1.XPosition - intWavelengthInteger;
                // Keeps WLTable[n] in range; at the last pixels the cursor is left as is.
                if (intWavelengthInteger < pDataProcessing.RpixelNum - 1)
                {
                    // With the cursor at 10.25, WLTable[9]=520 and WLTable[10]=524, the new
                    // position is 520 + 4 × 0.25 = 521.
                    double wltemp = DeviceInit.m_CurrentData[CurrentCh].WLTable[intWavelengthInteger - 1] +
                           (DeviceInit.m_CurrentData[CurrentCh].WLTable[intWavelengthInteger] - DeviceInit.m_CurrentData[CurrentCh].WLTable[intWavelengthInteger - 1]) * dWavelengthDecimal;
                    xyCursor1.XPosition = wltemp;
                }
            }

            xAxis1.Range = new NationalInstruments.UI.Range(RangeMin, RangeMax);

            // Any peak annotations are removed and the peak list window is closed if one is open.
            if (SpectraGraph.Annotations.Count > 0) 
            {
                SpectraGraph.Annotations.Clear();
                if (m_FindPeakList != null) m_FindPeakList.Close();
            }

            // Refreshes the parameter display for the new axis setup.
            pDataProcessing.GenParamDisplay();
        }
        /// <summary>
        /// Toggles between two states. The first click shows "Fixed", disables mouse interaction on
        /// the graph and resets the X range. The next click restores Y zooming and sets both axes
        /// to Fixed mode.
        /// </summary>
        private void AutoScale_Click(object sender, EventArgs e)
        {
            if (!bAutoscale_flag)
            {
                btAutoScale.Text = "Fixed";
                SpectraGraph.InteractionModeDefault = GraphDefaultInteractionMode.None;
                xAxis1.Range = new NationalInstruments.UI.Range(RangeMin, RangeMax);
                bAutoscale_flag = true;
            }
            else
            {
                btAutoScale.Text = "AutoScale";
                SpectraGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomY;
                xAxis1.Mode = AxisMode.Fixed;
                yAxis1.Mode = AxisMode.Fixed;

                bAutoscale_flag = false;
            }
        }

        /// <summary>
        /// Times one GetData call with the Acqsw stopwatch and sets the progress state from the
        /// processing flags. With stTh set it shows Record when StRecord is set and Run otherwise,
        /// and without stTh it shows Stop.
        /// </summary>
        private void GetDarkData()
        {
            pDataProcessing.Acqsw.Reset();
            pDataProcessing.Acqsw.Restart();
            pDataProcessing.GetData();

            if (pDataProcessing.stTh)
            {
                if (pDataProcessing.StRecord) InvokeProgressState(EnumProgressState.Record);
                else 
                { 
                    InvokeProgressState(EnumProgressState.Run);
                    btDarkScan.Enabled = false;
                }
            }
            else InvokeProgressState(EnumProgressState.Stop);

            pDataProcessing.Acqsw.Stop();

            // Clears DarkOn and re-enables the dark scan button after every acquisition, including
            // the Run case that disabled it just above.
            pDataProcessing.DarkOn = false;
            btDarkScan.Enabled = true;
        }
    }
}
