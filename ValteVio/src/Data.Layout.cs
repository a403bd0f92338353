/*
 * Builds the Data form's controls: it creates them, suspends layout, sets up the spectrum and
 * trend graphs, toolbars and mode tabs, and wires their events to handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using DevExpress.XtraEditors;
using MySql.Data;
using MySql.Data.Common;
using MySql.Data.MySqlClient;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Threading;
using DevComponents.AdvTree;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ValteVio.Properties;
using Thorlabs.TSI.TLCamera;
using NationalInstruments.Analysis.Math;
using System.Net.Sockets;
using DevExpress.XtraGrid.Views.Base;


namespace ValteVio
{
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Controls are created and suspended before any property is set. InitializeComponentPart2,
        /// 3 and 4 then run in that order, after barManager1 receives its four bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.SpectraGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyCursor1 = new NationalInstruments.UI.XYCursor();
            this.RealPlot = new NationalInstruments.UI.ScatterPlot();
            this.refPlot = new NationalInstruments.UI.ScatterPlot();
            this.LoadPlot = new NationalInstruments.UI.ScatterPlot();
            this.darkPlot = new NationalInstruments.UI.ScatterPlot();
            this.RawPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.RMSCalc = new System.Windows.Forms.Timer(this.components);
            this.RunState = new System.Windows.Forms.Timer(this.components);
            this.legend1 = new NationalInstruments.UI.WindowsForms.Legend();
            this.MainItem = new NationalInstruments.UI.LegendItem();
            this.TrendGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xySimCursor = new NationalInstruments.UI.XYCursor();
            this.trendPlot = new NationalInstruments.UI.ScatterPlot();
            this.TrendxAxis = new NationalInstruments.UI.XAxis();
            this.TrendyAxis = new NationalInstruments.UI.YAxis();
            this.toolstriTrendGraphMenu = new System.Windows.Forms.ToolStrip();
            this.tsbTrendSave = new System.Windows.Forms.ToolStripButton();
            this.tsClipBoard = new System.Windows.Forms.ToolStripButton();
            this.toolStripTrendReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.GraphDetail = new System.Windows.Forms.ToolStripButton();
            this.SelectModeTab = new DevComponents.DotNetBar.SuperTabControl();
            this.TabScopePanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.warningBox = new DevComponents.DotNetBar.Controls.WarningBox();
            this.SplitContainerMainScope = new DevExpress.XtraEditors.SplitContainerControl();
            this.GraphSplitPanel = new DevExpress.XtraEditors.SplitContainerControl();
            this.RefPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnRefLoad = new DevExpress.XtraEditors.SimpleButton();
            this.RefGroup = new DevExpress.XtraEditors.RadioGroup();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btSMSetup = new DevExpress.XtraBars.BarButtonItem();
            this.btDarkScan = new DevExpress.XtraBars.BarButtonItem();
            this.barDarkMenu = new DevExpress.XtraBars.BarButtonItem();
            this.DarkPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnDarkLoad = new DevExpress.XtraEditors.SimpleButton();
            this.sbnShutter = new DevExpress.XtraEditors.ToggleSwitch();
            this.rdShutterGroup = new DevExpress.XtraEditors.RadioGroup();
            this.btREFScan = new DevExpress.XtraBars.BarButtonItem();
            this.barRefMenu = new DevExpress.XtraBars.BarButtonItem();
            this.btMode = new DevExpress.XtraBars.BarSubItem();
            this.barMultiViewMode = new DevExpress.XtraBars.BarSubItem();
            this.btnSplitScopeTR = new DevExpress.XtraBars.BarButtonItem();
            this.btnSplitScopeAbs = new DevExpress.XtraBars.BarButtonItem();
            this.TS_Scope = new DevExpress.XtraBars.BarButtonItem();
            this.TS_Color = new DevExpress.XtraBars.BarButtonItem();
            this.TS_TR = new DevExpress.XtraBars.BarButtonItem();
            this.TS_Abs = new DevExpress.XtraBars.BarButtonItem();
            this.btRaman = new DevExpress.XtraBars.BarButtonItem();
            this.btnRamCtl = new DevExpress.XtraBars.BarButtonItem();
            this.bTimeline = new DevExpress.XtraBars.BarButtonItem();
            this.btFindPeak = new DevExpress.XtraBars.BarButtonItem();
            this.bTEC = new DevExpress.XtraBars.BarSubItem();
            this.btnTEC = new DevExpress.XtraBars.BarButtonItem();
            this.bTsmCF = new DevExpress.XtraBars.BarSubItem();
            this.CbSelCFValue = new DevExpress.XtraBars.BarListItem();
            this.btnBalance = new DevExpress.XtraBars.BarSubItem();
            this.WellCapMenu = new DevExpress.XtraBars.BarSubItem();
            this.WellCap = new DevExpress.XtraBars.BarListItem();
            this.btBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnBalanceV6 = new DevExpress.XtraBars.BarButtonItem();
            this.SM301V6Popup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnFileImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnSnapImport = new DevExpress.XtraBars.BarButtonItem();
            this.SnapPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.SnapShotTree = new DevComponents.AdvTree.AdvTree();
            this.node2 = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.btnSnapCancle = new DevExpress.XtraEditors.SimpleButton();
            this.SnapImport = new DevExpress.XtraEditors.SimpleButton();
            this.bExport = new DevExpress.XtraBars.BarButtonItem();
            this.b3DView = new DevExpress.XtraBars.BarButtonItem();
            this.bMAT = new DevExpress.XtraBars.BarButtonItem();
            this.bFilterWheel = new DevExpress.XtraBars.BarSubItem();
            this.FilterWheel = new DevExpress.XtraBars.BarSubItem();
            this.CBFWPos = new DevExpress.XtraBars.BarListItem();
            this.bDetMode = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemToggleSwitch2 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.barbtnAdvanced = new DevExpress.XtraBars.BarButtonItem();
            this.barSetGainOffSet = new DevExpress.XtraBars.BarButtonItem();
            this.strSimInfo = new DevExpress.XtraBars.BarStaticItem();
            this.DataStatus = new DevExpress.XtraBars.Bar();
            this.strSelModel = new DevExpress.XtraBars.BarStaticItem();
            this.barprogressRun = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.strbarTime = new DevExpress.XtraBars.BarStaticItem();
            this.bardarkstatus = new DevExpress.XtraBars.BarStaticItem();
            this.barrefstatus = new DevExpress.XtraBars.BarStaticItem();
            this.barTECStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barIntTimeStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barRMSStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ControlBar = new DevExpress.XtraBars.Bar();
            this.btAutoScale = new DevExpress.XtraBars.BarButtonItem();
            this.Reset = new DevExpress.XtraBars.BarButtonItem();
            this.tsbtnSetScale = new DevExpress.XtraBars.BarButtonItem();
            this.bNextRead = new DevExpress.XtraBars.BarButtonItem();
            this.bRun = new DevExpress.XtraBars.BarButtonItem();
            this.barStartMenu = new DevExpress.XtraBars.BarButtonItem();
            this.StartPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.nmOverlayCount = new System.Windows.Forms.NumericUpDown();
            this.rdStartModeGroup = new DevExpress.XtraEditors.RadioGroup();
            this.bPause = new DevExpress.XtraBars.BarButtonItem();
            this.bRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnSnapShot = new DevExpress.XtraBars.BarButtonItem();
            this.bClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.PJTName = new DevExpress.XtraBars.BarStaticItem();
            this.EdMemo = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.DispY = new System.Windows.Forms.Label();
            this.DispX = new System.Windows.Forms.Label();
            this.TRAbsGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.TRAbsPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis3 = new NationalInstruments.UI.XAxis();
            this.yAxis3 = new NationalInstruments.UI.YAxis();
            this.UserLegend = new System.Windows.Forms.Panel();
            this.TabScope = new DevComponents.DotNetBar.SuperTabItem();
            this.TabRamanPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.RamanSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSetRaman = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numRamanLaserWL = new System.Windows.Forms.NumericUpDown();
            this.btnRamanSet = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkShowRamanTrend = new System.Windows.Forms.CheckBox();
            this.chkShowFullGraph = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBLCorMethod = new System.Windows.Forms.ComboBox();
            this.btnBLCorrection = new System.Windows.Forms.Button();
            this.btnBLCalc = new System.Windows.Forms.Button();
            this.chkRTFitting = new System.Windows.Forms.CheckBox();
            this.lable11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numIteration = new System.Windows.Forms.NumericUpDown();
            this.numOrder = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numFactor = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkxCrop = new System.Windows.Forms.CheckBox();
            this.numXendRS = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numXstartRS = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkyCrop = new System.Windows.Forms.CheckBox();
            this.numYendRS = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numYstartRS = new System.Windows.Forms.NumericUpDown();
            this.tabLibRaman = new System.Windows.Forms.TabPage();
            this.progressRamanMatching = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnRamanmatching = new System.Windows.Forms.Button();
            this.gridCtrRamanLib = new DevExpress.XtraGrid.GridControl();
            this.gridRamanLib = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_OpenRamanLib = new System.Windows.Forms.Button();
            this.RamanGraphsplitContainer = new System.Windows.Forms.SplitContainer();
            this.RamanGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyCursor2 = new NationalInstruments.UI.XYCursor();
            this.RamanPlot = new NationalInstruments.UI.ScatterPlot();
            this.RmxAxis = new NationalInstruments.UI.XAxis();
            this.RmyAxis = new NationalInstruments.UI.YAxis();
            this.RamanLegendPanel = new System.Windows.Forms.Panel();
            this.splitContanerMiniGraph = new System.Windows.Forms.SplitContainer();
            this.WaveNoGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.LaserCusor = new NationalInstruments.UI.XYCursor();
            this.WNPlot = new NationalInstruments.UI.ScatterPlot();
            this.WNxAxis = new NationalInstruments.UI.XAxis();
            this.WNyAxis = new NationalInstruments.UI.YAxis();
            this.blCorPlot = new NationalInstruments.UI.ScatterPlot();
            this.TabRaman = new DevComponents.DotNetBar.SuperTabItem();
            this.TabABSPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabAbs = new DevComponents.DotNetBar.SuperTabItem();
            this.TabTRPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabTR = new DevComponents.DotNetBar.SuperTabItem();
            this.TabColorPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ColorTab = new DevComponents.DotNetBar.SuperTabControl();
            this.tabColorValuePanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabColorValue = new DevComponents.DotNetBar.SuperTabItem();
            this.TabColorSpectraPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabColorSpectra = new DevComponents.DotNetBar.SuperTabItem();
            this.TabColor = new DevComponents.DotNetBar.SuperTabItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.DispTAbsX = new System.Windows.Forms.Label();
            this.DispTAbsY = new System.Windows.Forms.Label();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.toggleSwitch1 = new DevExpress.XtraEditors.ToggleSwitch();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.TestLable = new System.Windows.Forms.Label();
            this.DispRamanX = new System.Windows.Forms.Label();
            this.DispRamanY = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).BeginInit();
            this.toolstriTrendGraphMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectModeTab)).BeginInit();
            this.SelectModeTab.SuspendLayout();
            this.TabScopePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMainScope)).BeginInit();
            this.SplitContainerMainScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphSplitPanel)).BeginInit();
            this.GraphSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefPopup)).BeginInit();
            this.RefPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DarkPopup)).BeginInit();
            this.DarkPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbnShutter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdShutterGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SM301V6Popup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapPopup)).BeginInit();
            this.SnapPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnapShotTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartPopup)).BeginInit();
            this.StartPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmOverlayCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdStartModeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TRAbsGraph)).BeginInit();
            this.TabRamanPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RamanSplitContainer)).BeginInit();
            this.RamanSplitContainer.Panel1.SuspendLayout();
            this.RamanSplitContainer.Panel2.SuspendLayout();
            this.RamanSplitContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSetRaman.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRamanLaserWL)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIteration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numXendRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXstartRS)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYendRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYstartRS)).BeginInit();
            this.tabLibRaman.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressRamanMatching.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrRamanLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRamanLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RamanGraphsplitContainer)).BeginInit();
            this.RamanGraphsplitContainer.Panel1.SuspendLayout();
            this.RamanGraphsplitContainer.Panel2.SuspendLayout();
            this.RamanGraphsplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RamanGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContanerMiniGraph)).BeginInit();
            this.splitContanerMiniGraph.Panel1.SuspendLayout();
            this.splitContanerMiniGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaveNoGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LaserCusor)).BeginInit();
            this.TabColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorTab)).BeginInit();
            this.ColorTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Wavelength(nm)";
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F2");
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = NationalInstruments.UI.Range.Parse("0, 2048");
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity(a.u.)";
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("E4");
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.Interval = 1;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "E4");
            this.yAxis1.MajorDivisions.TickColor = System.Drawing.Color.DarkGray;
            this.yAxis1.MinorDivisions.Interval = 0.0001;
            this.yAxis1.Range = NationalInstruments.UI.Range.Parse("0, 65535");
            // 
            // SpectraGraph
            // 
            this.SpectraGraph.BackColor = System.Drawing.Color.Transparent;
            this.SpectraGraph.Border = NationalInstruments.UI.Border.None;
            this.SpectraGraph.Caption = "PROJECT NAME";
            this.SpectraGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.SpectraGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.SpectraGraph.CaptionVisible = false;
            this.SpectraGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1});
            this.SpectraGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpectraGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.SpectraGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.SpectraGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
            this.SpectraGraph.InteractionMouseCursors.Pan = System.Windows.Forms.Cursors.SizeAll;
            this.SpectraGraph.InteractionMouseCursors.Panning = System.Windows.Forms.Cursors.SizeAll;
            this.SpectraGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.SpectraGraph.Location = new System.Drawing.Point(0, 0);
            this.SpectraGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SpectraGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.SpectraGraph.Name = "SpectraGraph";
            this.SpectraGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.SpectraGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.SpectraGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.refPlot,
            this.LoadPlot,
            this.darkPlot,
            this.RawPlot,
            this.RealPlot});
            this.SpectraGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.SpectraGraph.Size = new System.Drawing.Size(442, 320);
            this.SpectraGraph.TabIndex = 4;
            this.SpectraGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.SpectraGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.SpectraGraph.ZoomAnimation = false;
            this.SpectraGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.scatterGraph1_AfterMoveCursor);
            this.SpectraGraph.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.scatterGraph1_PlotAreaMouseDown);
            this.SpectraGraph.Zoom += new NationalInstruments.UI.ActionEventHandler(this.scatterGraph1_Zoom_1);
            this.SpectraGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseDoubleClick);
            this.SpectraGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseDown);
            this.SpectraGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseMove);
            this.SpectraGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseUp);
            // 
            // xyCursor1
            // 
            this.xyCursor1.Color = System.Drawing.Color.CornflowerBlue;
            this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor1.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
            this.xyCursor1.LabelForeColor = System.Drawing.Color.DimGray;
            this.xyCursor1.LabelVisible = true;
            this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Wavelength 0.#");
            this.xyCursor1.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Intensity 0.###");
            this.xyCursor1.Plot = this.RealPlot;
            this.xyCursor1.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.xyCursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            this.xyCursor1.Tag = "";
            this.xyCursor1.Visible = false;
            this.xyCursor1.XPosition = 400D;
            this.xyCursor1.YPosition = 65535D;
            // 
            // RealPlot
            // 
            this.RealPlot.CanScaleYAxis = true;
            this.RealPlot.HistoryCapacity = 1;
            this.RealPlot.LineColor = System.Drawing.Color.BurlyWood;
            this.RealPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.RealPlot.LineWidth = 0.5F;
            this.RealPlot.PointColor = System.Drawing.Color.Gold;
            this.RealPlot.PointSize = new System.Drawing.Size(10, 10);
            this.RealPlot.ProcessSpecialValues = true;
            this.RealPlot.SmoothUpdates = true;
            this.RealPlot.ToolTipsEnabled = true;
            this.RealPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.RealPlot.ToolTipYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.RealPlot.XAxis = this.xAxis1;
            this.RealPlot.YAxis = this.yAxis1;
            // 
            // refPlot
            // 
            this.refPlot.CanScaleYAxis = true;
            this.refPlot.HistoryCapacity = 1;
            this.refPlot.LineColor = System.Drawing.Color.YellowGreen;
            this.refPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.refPlot.ToolTipsEnabled = true;
            this.refPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.refPlot.ToolTipYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.refPlot.XAxis = this.xAxis1;
            this.refPlot.YAxis = this.yAxis1;
            // 
            // LoadPlot
            // 
            this.LoadPlot.CanScaleYAxis = true;
            this.LoadPlot.HistoryCapacity = 1;
            this.LoadPlot.LineColor = System.Drawing.Color.Goldenrod;
            this.LoadPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.LoadPlot.XAxis = this.xAxis1;
            this.LoadPlot.YAxis = this.yAxis1;
            // 
            // darkPlot
            // 
            this.darkPlot.CanScaleYAxis = true;
            this.darkPlot.FillToBaseColor = System.Drawing.Color.DarkGray;
            this.darkPlot.HistoryCapacity = 1;
            this.darkPlot.LineColor = System.Drawing.Color.DimGray;
            this.darkPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.darkPlot.LineToBaseColor = System.Drawing.Color.SandyBrown;
            this.darkPlot.ToolTipsEnabled = true;
            this.darkPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.darkPlot.ToolTipYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.darkPlot.XAxis = this.xAxis1;
            this.darkPlot.YAxis = this.yAxis1;
            // 
            // RawPlot
            // 
            this.RawPlot.CanScaleYAxis = true;
            this.RawPlot.HistoryCapacity = 1;
            this.RawPlot.LineColor = System.Drawing.Color.RoyalBlue;
            this.RawPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.RawPlot.LineWidth = 0.5F;
            this.RawPlot.PointSize = new System.Drawing.Size(10, 10);
            this.RawPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.RawPlot.XAxis = this.xAxis1;
            this.RawPlot.YAxis = this.yAxis1;
            // 
            // RMSCalc
            // 
            this.RMSCalc.Tick += new System.EventHandler(this.RMSCalc_Tick);
            // 
            // RunState
            // 
            this.RunState.Interval = 10;
            this.RunState.Tick += new System.EventHandler(this.RunState_Tick);
            // 
            // legend1
            // 
            this.legend1.BackColor = System.Drawing.Color.Gainsboro;
            this.legend1.CaptionBackColor = System.Drawing.Color.Transparent;
            this.legend1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.legend1.Items.AddRange(new NationalInstruments.UI.LegendItem[] {
            this.MainItem});
            this.legend1.ItemSize = new System.Drawing.Size(20, 16);
            this.legend1.Location = new System.Drawing.Point(0, 57);
            this.legend1.Name = "legend1";
            this.legend1.Size = new System.Drawing.Size(1178, 7);
            this.legend1.TabIndex = 5;
            this.legend1.Visible = false;
            // 
            // MainItem
            // 
            this.MainItem.Source = this.RealPlot;
            this.MainItem.Text = "Item 0";
            // 
            // TrendGraph
            // 
            this.TrendGraph.BackColor = System.Drawing.Color.Transparent;
            this.TrendGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xySimCursor});
            this.TrendGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrendGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor
            | NationalInstruments.UI.GraphInteractionModes.EditRange;
            this.TrendGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
            this.TrendGraph.InteractionMouseCursors.Pan = System.Windows.Forms.Cursors.SizeAll;
            this.TrendGraph.InteractionMouseCursors.Panning = System.Windows.Forms.Cursors.SizeAll;
            this.TrendGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.TrendGraph.Location = new System.Drawing.Point(0, 0);
            this.TrendGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.TrendGraph.Name = "TrendGraph";
            this.TrendGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.TrendGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.TrendGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.trendPlot});
            this.TrendGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.TrendGraph.Size = new System.Drawing.Size(1440, 376);
            this.TrendGraph.TabIndex = 0;
            this.TrendGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.TrendxAxis});
            this.TrendGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.TrendyAxis});
            this.TrendGraph.ZoomAnimation = false;
            this.TrendGraph.XAxisRangeChanged += new NationalInstruments.UI.XAxisEventHandler(this.TrendGraph_XAxisRangeChanged);
            this.TrendGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.TrendGraph_AfterMoveCursor);
            this.TrendGraph.PlotAreaBoundsChanged += new System.EventHandler(this.TrendGraph_PlotAreaBoundsChanged);
            this.TrendGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.TrendGraph_PlotAreaMouseMove);
            this.TrendGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrendGraph_MouseDoubleClick);
            // 
            // xySimCursor
            // 
            this.xySimCursor.Color = System.Drawing.Color.Crimson;
            this.xySimCursor.HorizontalCrosshairLength = 20F;
            this.xySimCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xySimCursor.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.xySimCursor.LabelFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xySimCursor.LabelForeColor = System.Drawing.Color.Black;
            this.xySimCursor.LineWidth = 2F;
            this.xySimCursor.Plot = this.trendPlot;
            this.xySimCursor.PointSize = new System.Drawing.Size(0, 0);
            this.xySimCursor.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.xySimCursor.Visible = false;
            this.xySimCursor.XPosition = 10D;
            this.xySimCursor.YPosition = 10D;
            // 
            // trendPlot
            // 
            this.trendPlot.CanScaleYAxis = true;
            this.trendPlot.LineColor = System.Drawing.Color.MidnightBlue;
            this.trendPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserColor;
            this.trendPlot.ToolTipsEnabled = true;
            this.trendPlot.Visible = false;
            this.trendPlot.XAxis = this.TrendxAxis;
            this.trendPlot.YAxis = this.TrendyAxis;
            // 
            // TrendxAxis
            // 
            this.TrendxAxis.Caption = "Time";
            this.TrendxAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.TrendxAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "H\'h\':m\'m\':s.ff\'s\'");
            this.TrendxAxis.Mode = NationalInstruments.UI.AxisMode.StripChart;
            this.TrendxAxis.Range = NationalInstruments.UI.Range.Parse("0, 180");
            // 
            // TrendyAxis
            // 
            this.TrendyAxis.Caption = "Intensity(a.u.)";
            this.TrendyAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.TrendyAxis.MajorDivisions.GridVisible = true;
            // 
            // toolstriTrendGraphMenu
            // 
            this.toolstriTrendGraphMenu.AutoSize = false;
            this.toolstriTrendGraphMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolstriTrendGraphMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstriTrendGraphMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolstriTrendGraphMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTrendSave,
            this.tsClipBoard,
            this.toolStripTrendReset,
            this.toolStripButton2,
            this.GraphDetail});
            this.toolstriTrendGraphMenu.Location = new System.Drawing.Point(1440, 0);
            this.toolstriTrendGraphMenu.Name = "toolstriTrendGraphMenu";
            this.toolstriTrendGraphMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolstriTrendGraphMenu.Size = new System.Drawing.Size(28, 376);
            this.toolstriTrendGraphMenu.TabIndex = 1;
            this.toolstriTrendGraphMenu.Text = "Overlay View";
            // 
            // tsbTrendSave
            // 
            this.tsbTrendSave.AutoSize = false;
            this.tsbTrendSave.BackgroundImage = global::ValteVio.Properties.Resources.save;
            this.tsbTrendSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tsbTrendSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTrendSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTrendSave.Name = "tsbTrendSave";
            this.tsbTrendSave.Size = new System.Drawing.Size(24, 24);
            this.tsbTrendSave.Text = "Save";
            this.tsbTrendSave.Click += new System.EventHandler(this.tsbTrendSave_Click);
            // 
            // tsClipBoard
            // 
            this.tsClipBoard.AutoSize = false;
            this.tsClipBoard.BackgroundImage = global::ValteVio.Properties.Resources.Clipboard;
            this.tsClipBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tsClipBoard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsClipBoard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsClipBoard.Name = "tsClipBoard";
            this.tsClipBoard.Size = new System.Drawing.Size(24, 24);
            this.tsClipBoard.Text = "Clipboard";
            this.tsClipBoard.ToolTipText = "Clipboard Copy";
            this.tsClipBoard.Click += new System.EventHandler(this.tsClipBoard_Click);
            // 
            // toolStripTrendReset
            // 
            this.toolStripTrendReset.AutoSize = false;
            this.toolStripTrendReset.BackgroundImage = global::ValteVio.Properties.Resources.reset1;
            this.toolStripTrendReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripTrendReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripTrendReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripTrendReset.Name = "toolStripTrendReset";
            this.toolStripTrendReset.Size = new System.Drawing.Size(24, 24);
            this.toolStripTrendReset.Text = "Reset";
            this.toolStripTrendReset.Click += new System.EventHandler(this.toolStripTrendReset_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.BackgroundImage = global::ValteVio.Properties.Resources.offset4;
            this.toolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton2.Text = "Mode";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // GraphDetail
            // 
            this.GraphDetail.AutoSize = false;
            this.GraphDetail.BackColor = System.Drawing.Color.Transparent;
            this.GraphDetail.BackgroundImage = global::ValteVio.Properties.Resources.trend_overay;
            this.GraphDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.GraphDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GraphDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GraphDetail.Name = "GraphDetail";
            this.GraphDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GraphDetail.RightToLeftAutoMirrorImage = true;
            this.GraphDetail.Size = new System.Drawing.Size(24, 24);
            this.GraphDetail.Text = "Parallel";
            this.GraphDetail.ToolTipText = "Overay View";
            this.GraphDetail.Click += new System.EventHandler(this.GraphDetail_Click);
            // 
            // SelectModeTab
            // 
            this.SelectModeTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SelectModeTab.ControlBox.CloseBox.Name = "";
            this.SelectModeTab.ControlBox.MenuBox.Name = "";
            this.SelectModeTab.ControlBox.Name = "";
            this.SelectModeTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SelectModeTab.ControlBox.MenuBox,
            this.SelectModeTab.ControlBox.CloseBox});
            this.SelectModeTab.ControlBox.Visible = false;
            this.SelectModeTab.Controls.Add(this.TabScopePanel);
            this.SelectModeTab.Controls.Add(this.TabRamanPanel);
            this.SelectModeTab.Controls.Add(this.TabABSPanel);
            this.SelectModeTab.Controls.Add(this.TabTRPanel);
            this.SelectModeTab.Controls.Add(this.TabColorPanel);
            this.SelectModeTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectModeTab.Location = new System.Drawing.Point(0, 102);
            this.SelectModeTab.Name = "SelectModeTab";
            this.SelectModeTab.ReorderTabsEnabled = true;
            this.SelectModeTab.SelectedTabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.SelectModeTab.SelectedTabIndex = 1;
            this.SelectModeTab.Size = new System.Drawing.Size(1472, 747);
            this.SelectModeTab.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.SelectModeTab.TabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SelectModeTab.TabIndex = 8;
            this.SelectModeTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabScope,
            this.TabColor,
            this.TabTR,
            this.TabAbs,
            this.TabRaman});
            this.SelectModeTab.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2010Document;
            this.SelectModeTab.Text = "SpectraMode";
            // 
            // TabScopePanel
            // 
            this.TabScopePanel.CanvasColor = System.Drawing.Color.Transparent;
            this.TabScopePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.TabScopePanel.Controls.Add(this.warningBox);
            this.TabScopePanel.Controls.Add(this.SplitContainerMainScope);
            this.TabScopePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabScopePanel.Location = new System.Drawing.Point(0, 0);
            this.TabScopePanel.Name = "TabScopePanel";
            this.TabScopePanel.Size = new System.Drawing.Size(1472, 719);
            this.TabScopePanel.TabIndex = 1;
            this.TabScopePanel.TabItem = this.TabScope;
            // 
            // warningBox
            // 
            this.warningBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.warningBox.AutoCloseTimeout = 10;
            this.warningBox.AutoSize = true;
            this.warningBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            this.warningBox.ForeColor = System.Drawing.Color.Black;
            this.warningBox.Location = new System.Drawing.Point(810, 587);
            this.warningBox.Name = "warningBox";
            this.warningBox.OptionsButtonVisible = false;
            this.warningBox.Size = new System.Drawing.Size(288, 75);
            this.warningBox.TabIndex = 5;
            this.warningBox.Text = "<b>Warning Box</b> control with <i>text-markup</i> support.";
            this.warningBox.WordWrap = true;
            this.warningBox.CloseClick += new System.EventHandler(this.warningBox_CloseClick);
            this.warningBox.VisibleChanged += new System.EventHandler(this.warningBox_VisibleChanged);
            // 
            // SplitContainerMainScope
            // 
            this.SplitContainerMainScope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerMainScope.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.SplitContainerMainScope.Horizontal = false;
            this.SplitContainerMainScope.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerMainScope.Name = "SplitContainerMainScope";
            // 
            // SplitContainerMainScope.Panel1
            // 
            this.SplitContainerMainScope.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.SplitContainerMainScope.Panel1.Controls.Add(this.GraphSplitPanel);
            this.SplitContainerMainScope.Panel1.Controls.Add(this.legend1);
            this.SplitContainerMainScope.Panel1.Controls.Add(this.UserLegend);
            this.SplitContainerMainScope.Panel1.Text = "Panel1";
            // 
            // SplitContainerMainScope.Panel2
            // 
            this.SplitContainerMainScope.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.SplitContainerMainScope.Panel2.Controls.Add(this.TrendGraph);
            this.SplitContainerMainScope.Panel2.Controls.Add(this.toolstriTrendGraphMenu);
            this.SplitContainerMainScope.Panel2.Text = "Panel2";
            this.SplitContainerMainScope.Size = new System.Drawing.Size(1472, 719);
            this.SplitContainerMainScope.SplitterPosition = 334;
            this.SplitContainerMainScope.TabIndex = 7;
            this.SplitContainerMainScope.Text = "splitContainerControl1";
            // 
            // GraphSplitPanel
            // 
            this.GraphSplitPanel.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.GraphSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.GraphSplitPanel.Name = "GraphSplitPanel";
            // 
            // GraphSplitPanel.Panel1
            // 
            this.GraphSplitPanel.Panel1.Controls.Add(this.RefPopup);
            this.GraphSplitPanel.Panel1.Controls.Add(this.DispY);
            this.GraphSplitPanel.Panel1.Controls.Add(this.DarkPopup);
            this.GraphSplitPanel.Panel1.Controls.Add(this.DispX);
            this.GraphSplitPanel.Panel1.Controls.Add(this.SpectraGraph);
            this.GraphSplitPanel.Panel1.Text = "Panel1";
            // 
            // GraphSplitPanel.Panel2
            // 
            this.GraphSplitPanel.Panel2.Controls.Add(this.TRAbsGraph);
            this.GraphSplitPanel.Panel2.Controls.Add(this.SM301V6Popup);
            this.GraphSplitPanel.Panel2.Text = "Panel2";
            this.GraphSplitPanel.Size = new System.Drawing.Size(1468, 320);
            this.GraphSplitPanel.SplitterPosition = 442;
            this.GraphSplitPanel.TabIndex = 10;
            this.GraphSplitPanel.Text = "splitContainerControl1";
            // 
            // RefPopup
            // 
            this.RefPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RefPopup.Controls.Add(this.btnRefLoad);
            this.RefPopup.Controls.Add(this.RefGroup);
            this.RefPopup.Location = new System.Drawing.Point(3, 120);
            this.RefPopup.Manager = this.barManager1;
            this.RefPopup.Name = "RefPopup";
            this.RefPopup.Size = new System.Drawing.Size(266, 69);
            this.RefPopup.TabIndex = 14;
            this.RefPopup.Visible = false;
            // 
            // btnRefLoad
            // 
            this.btnRefLoad.Enabled = false;
            this.btnRefLoad.Location = new System.Drawing.Point(140, 33);
            this.btnRefLoad.Name = "btnRefLoad";
            this.btnRefLoad.Size = new System.Drawing.Size(110, 26);
            this.btnRefLoad.TabIndex = 2;
            this.btnRefLoad.Text = "Ref File Load";
            this.btnRefLoad.Click += new System.EventHandler(this.btnRefLoad_Click);
            // 
            // RefGroup
            // 
            this.RefGroup.Location = new System.Drawing.Point(12, 6);
            this.RefGroup.MenuManager = this.barManager1;
            this.RefGroup.Name = "RefGroup";
            this.RefGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RefGroup.Properties.Appearance.Options.UseBackColor = true;
            this.RefGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RefGroup.Properties.Columns = 1;
            this.RefGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current Scan"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "File")});
            this.RefGroup.Size = new System.Drawing.Size(118, 54);
            this.RefGroup.TabIndex = 0;
            this.RefGroup.SelectedIndexChanged += new System.EventHandler(this.RefGroup_SelectedIndexChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AutoSaveInRegistry = true;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.DataStatus,
            this.ControlBar,
            this.bar2});
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
