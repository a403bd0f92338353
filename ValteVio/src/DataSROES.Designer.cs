using System;

namespace ValteVio
{
    public partial class DataSROES
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSROES));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btSMSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btDarkScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btREFScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btMode = new System.Windows.Forms.ToolStripSplitButton();
            this.TS_Scope = new System.Windows.Forms.ToolStripMenuItem();
            this.TS_Color = new System.Windows.Forms.ToolStripMenuItem();
            this.TS_TR = new System.Windows.Forms.ToolStripMenuItem();
            this.TS_Abs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bTimeline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btFindPeak = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.bTEC = new System.Windows.Forms.ToolStripButton();
            this.sepTEC = new System.Windows.Forms.ToolStripSeparator();
            this.btBalance = new System.Windows.Forms.ToolStripSplitButton();
            this.WellCap = new System.Windows.Forms.ToolStripComboBox();
            this.sepBalance = new System.Windows.Forms.ToolStripSeparator();
            this.bImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.strSimInfo = new System.Windows.Forms.ToolStripLabel();
            this.bMAT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.b3DView = new System.Windows.Forms.ToolStripButton();
            this.ControllTooStrip = new System.Windows.Forms.ToolStrip();
            this.btAutoScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.Reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.bNextRead = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.bRun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.bPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bRecord = new System.Windows.Forms.ToolStripButton();
            this.CalCCT = new System.Windows.Forms.ToolStripButton();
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
            this.splitDS = new System.Windows.Forms.SplitContainer();
            this.btnDSLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnDSTestRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnDSEdit = new DevExpress.XtraEditors.SimpleButton();
            this.DSTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label1 = new System.Windows.Forms.Label();
            this.LensPosY = new DevComponents.DotNetBar.LabelX();
            this.TrendGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xySimCursor = new NationalInstruments.UI.XYCursor();
            this.trendPlot = new NationalInstruments.UI.ScatterPlot();
            this.TrendxAxis = new NationalInstruments.UI.XAxis();
            this.yAxis3 = new NationalInstruments.UI.YAxis();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.DistanceGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis3 = new NationalInstruments.UI.XAxis();
            this.yAxis4 = new NationalInstruments.UI.YAxis();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnScanMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSpatialData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.lbSelParam = new System.Windows.Forms.ToolStripLabel();
            this.cbSelParam = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmImageSave = new System.Windows.Forms.ToolStripButton();
            this.tsmDataSave = new System.Windows.Forms.ToolStripButton();
            this.timer_SimInfo = new System.Windows.Forms.Timer(this.components);
            this.SPEAMENU = new System.Windows.Forms.ToolStrip();
            this.btnSPEAStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSPEAStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.btnStageInit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.btnViewVision = new System.Windows.Forms.ToolStripButton();
            this.btnLensCal = new System.Windows.Forms.ToolStripButton();
            this.btnPseudoA = new System.Windows.Forms.ToolStripButton();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.warningBox = new DevComponents.DotNetBar.Controls.WarningBox();
            this.StatusBar = new DevComponents.DotNetBar.Bar();
            this.strSelModel = new DevComponents.DotNetBar.LabelItem();
            this.progressRun = new DevComponents.DotNetBar.ProgressBarItem();
            this.strTime = new DevComponents.DotNetBar.LabelItem();
            this.darkstatus = new DevComponents.DotNetBar.LabelItem();
            this.refstatus = new DevComponents.DotNetBar.LabelItem();
            this.IntTimeStatus = new DevComponents.DotNetBar.LabelItem();
            this.RMSStatus = new DevComponents.DotNetBar.LabelItem();
            this.SelectModeTab = new DevComponents.DotNetBar.SuperTabControl();
            this.TabMainPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContTop = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.LensPosX = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.PanelMainGraph = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ScanTab = new DevExpress.XtraTab.XtraTabControl();
            this.ScanMapPage = new DevExpress.XtraTab.XtraTabPage();
            this.panel_Map = new System.Windows.Forms.Panel();
            this.MapBox = new System.Windows.Forms.PictureBox();
            this.SpatialPage = new DevExpress.XtraTab.XtraTabPage();
            this.axCWGraph3D1 = new AxCW3DGraphLib.AxCWGraph3D();
            this.TabMain = new DevComponents.DotNetBar.SuperTabItem();
            this.TabSpectraPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabSpectra = new DevComponents.DotNetBar.SuperTabItem();
            this.toolStrip1.SuspendLayout();
            this.ControllTooStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitDS)).BeginInit();
            this.splitDS.Panel1.SuspendLayout();
            this.splitDS.Panel2.SuspendLayout();
            this.splitDS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).BeginInit();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SPEAMENU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectModeTab)).BeginInit();
            this.SelectModeTab.SuspendLayout();
            this.TabMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContTop)).BeginInit();
            this.splitContTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelMainGraph)).BeginInit();
            this.PanelMainGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanTab)).BeginInit();
            this.ScanTab.SuspendLayout();
            this.ScanMapPage.SuspendLayout();
            this.panel_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapBox)).BeginInit();
            this.SpatialPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btSMSetup,
            this.toolStripSeparator1,
            this.btDarkScan,
            this.toolStripSeparator2,
            this.btREFScan,
            this.toolStripSeparator3,
            this.btMode,
            this.toolStripSeparator4,
            this.bTimeline,
            this.toolStripSeparator5,
            this.btFindPeak,
            this.toolStripSeparator14,
            this.bTEC,
            this.sepTEC,
            this.btBalance,
            this.sepBalance,
            this.bImport,
            this.toolStripSeparator7,
            this.bExport,
            this.toolStripSeparator8,
            this.strSimInfo,
            this.bMAT,
            this.toolStripSeparator6,
            this.b3DView});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(2, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(733, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btSMSetup
            // 
            this.btSMSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSMSetup.Image = global::ValteVio.Properties.Resources.setup_s32;
            this.btSMSetup.Name = "btSMSetup";
            this.btSMSetup.Size = new System.Drawing.Size(36, 36);
            this.btSMSetup.Text = "SM Setup";
            this.btSMSetup.Click += new System.EventHandler(this.btSMSetup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btDarkScan
            // 
            this.btDarkScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDarkScan.Image = global::ValteVio.Properties.Resources.dark_s32;
            this.btDarkScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDarkScan.Name = "btDarkScan";
            this.btDarkScan.Size = new System.Drawing.Size(36, 36);
            this.btDarkScan.Text = "Dark Scan";
            this.btDarkScan.ToolTipText = "Dark Scan     F4";
            this.btDarkScan.Click += new System.EventHandler(this.btDarkScan_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btREFScan
            // 
            this.btREFScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btREFScan.Image = global::ValteVio.Properties.Resources.ref_s32;
            this.btREFScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btREFScan.Name = "btREFScan";
            this.btREFScan.Size = new System.Drawing.Size(36, 36);
            this.btREFScan.Text = "Ref scan";
            this.btREFScan.Click += new System.EventHandler(this.btREFScan_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // btMode
            // 
            this.btMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TS_Scope,
            this.TS_Color,
            this.TS_TR,
            this.TS_Abs});
            this.btMode.Image = ((System.Drawing.Image)(resources.GetObject("btMode.Image")));
            this.btMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btMode.Name = "btMode";
            this.btMode.Size = new System.Drawing.Size(48, 36);
            this.btMode.Text = "Scope";
            this.btMode.ToolTipText = "Scope Mode";
            this.btMode.Visible = false;
            this.btMode.ButtonClick += new System.EventHandler(this.btMode_ButtonClick);
            // 
            // TS_Scope
            // 
            this.TS_Scope.Image = ((System.Drawing.Image)(resources.GetObject("TS_Scope.Image")));
            this.TS_Scope.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TS_Scope.Name = "TS_Scope";
            this.TS_Scope.Size = new System.Drawing.Size(180, 30);
            this.TS_Scope.Text = "Scope Mode";
            this.TS_Scope.Click += new System.EventHandler(this.TS_Scope_Click);
            // 
            // TS_Color
            // 
            this.TS_Color.Image = ((System.Drawing.Image)(resources.GetObject("TS_Color.Image")));
            this.TS_Color.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TS_Color.Name = "TS_Color";
            this.TS_Color.Size = new System.Drawing.Size(180, 30);
            this.TS_Color.Text = "Color Mode";
            this.TS_Color.Click += new System.EventHandler(this.TS_Color_Click);
            // 
            // TS_TR
            // 
            this.TS_TR.Image = ((System.Drawing.Image)(resources.GetObject("TS_TR.Image")));
            this.TS_TR.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TS_TR.Name = "TS_TR";
            this.TS_TR.Size = new System.Drawing.Size(180, 30);
            this.TS_TR.Text = "T/R(%) Mode";
            this.TS_TR.Click += new System.EventHandler(this.TS_TR_Click);
            // 
            // TS_Abs
            // 
            this.TS_Abs.Image = ((System.Drawing.Image)(resources.GetObject("TS_Abs.Image")));
            this.TS_Abs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TS_Abs.Name = "TS_Abs";
            this.TS_Abs.Size = new System.Drawing.Size(180, 30);
            this.TS_Abs.Text = "Absorbance Mode";
            this.TS_Abs.Click += new System.EventHandler(this.TS_Abs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator4.Visible = false;
            // 
            // bTimeline
            // 
            this.bTimeline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bTimeline.Image = global::ValteVio.Properties.Resources.TimeTrend_32;
            this.bTimeline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bTimeline.Name = "bTimeline";
            this.bTimeline.Size = new System.Drawing.Size(36, 36);
            this.bTimeline.Text = "Time Trend";
            this.bTimeline.Visible = false;
            this.bTimeline.Click += new System.EventHandler(this.bTimeline_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator5.Visible = false;
            // 
            // btFindPeak
            // 
            this.btFindPeak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btFindPeak.Image = ((System.Drawing.Image)(resources.GetObject("btFindPeak.Image")));
            this.btFindPeak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btFindPeak.Name = "btFindPeak";
            this.btFindPeak.Size = new System.Drawing.Size(36, 36);
            this.btFindPeak.Text = "btFindPeak";
            this.btFindPeak.Click += new System.EventHandler(this.btFindPeak_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 39);
            // 
            // bTEC
            // 
            this.bTEC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bTEC.Image = global::ValteVio.Properties.Resources.tec32;
            this.bTEC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bTEC.Name = "bTEC";
            this.bTEC.Size = new System.Drawing.Size(36, 36);
            this.bTEC.Text = "TEC ON/OFF";
            this.bTEC.Click += new System.EventHandler(this.bTEC_Click);
            // 
            // sepTEC
            // 
            this.sepTEC.ForeColor = System.Drawing.Color.DarkGray;
            this.sepTEC.Name = "sepTEC";
            this.sepTEC.Size = new System.Drawing.Size(6, 39);
            // 
            // btBalance
            // 
            this.btBalance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btBalance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WellCap});
            this.btBalance.Image = ((System.Drawing.Image)(resources.GetObject("btBalance.Image")));
            this.btBalance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btBalance.Name = "btBalance";
            this.btBalance.Size = new System.Drawing.Size(48, 36);
            this.btBalance.Text = "Balance";
            this.btBalance.ButtonClick += new System.EventHandler(this.btBalance_ButtonClick);
            // 
            // WellCap
            // 
            this.WellCap.AutoToolTip = true;
            this.WellCap.Items.AddRange(new object[] {
            "1 pF",
            "4 pF",
            "7 pF",
            "10 pF",
            "11 pF",
            "14 pF",
            "17 pF",
            "20 pF"});
            this.WellCap.Name = "WellCap";
            this.WellCap.Size = new System.Drawing.Size(90, 23);
            this.WellCap.ToolTipText = "Charge Capacitor";
            // 
            // sepBalance
            // 
            this.sepBalance.ForeColor = System.Drawing.Color.DarkGray;
            this.sepBalance.Name = "sepBalance";
            this.sepBalance.Size = new System.Drawing.Size(6, 39);
            // 
            // bImport
            // 
            this.bImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bImport.Image = ((System.Drawing.Image)(resources.GetObject("bImport.Image")));
            this.bImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bImport.Name = "bImport";
            this.bImport.Size = new System.Drawing.Size(36, 36);
            this.bImport.Text = "Import";
            this.bImport.ToolTipText = "Data Load     Ctrl+L";
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // bExport
            // 
            this.bExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bExport.Image = ((System.Drawing.Image)(resources.GetObject("bExport.Image")));
            this.bExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(36, 36);
            this.bExport.Text = "Export";
            this.bExport.ToolTipText = "Data Save     Ctrl+S";
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripSeparator8.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // strSimInfo
            // 
            this.strSimInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.strSimInfo.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.strSimInfo.ForeColor = System.Drawing.Color.DimGray;
            this.strSimInfo.Name = "strSimInfo";
            this.strSimInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.strSimInfo.Size = new System.Drawing.Size(69, 36);
            this.strSimInfo.Text = "SimInfo";
            // 
            // bMAT
            // 
            this.bMAT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bMAT.Image = global::ValteVio.Properties.Resources.MAT32;
            this.bMAT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bMAT.Name = "bMAT";
            this.bMAT.Size = new System.Drawing.Size(36, 36);
            this.bMAT.Text = "toolStripButton1";
            this.bMAT.ToolTipText = "view Material";
            this.bMAT.Click += new System.EventHandler(this.bMAT_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // b3DView
            // 
            this.b3DView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.b3DView.Image = global::ValteVio.Properties.Resources._3dgraph32;
            this.b3DView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b3DView.Name = "b3DView";
            this.b3DView.Size = new System.Drawing.Size(36, 36);
            this.b3DView.Text = "toolStripButton1";
            this.b3DView.ToolTipText = "view 3D Graph";
            this.b3DView.Click += new System.EventHandler(this.b3DView_Click);
            // 
            // ControllTooStrip
            // 
            this.ControllTooStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ControllTooStrip.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ControllTooStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAutoScale,
            this.toolStripSeparator9,
            this.Reset,
            this.toolStripSeparator12,
            this.bNextRead,
            this.toolStripSeparator13,
            this.bRun,
            this.toolStripSeparator10,
            this.bPause,
            this.toolStripSeparator11,
            this.bRecord,
            this.CalCCT});
            this.ControllTooStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ControllTooStrip.Location = new System.Drawing.Point(2, 41);
            this.ControllTooStrip.Name = "ControllTooStrip";
            this.ControllTooStrip.Size = new System.Drawing.Size(733, 31);
            this.ControllTooStrip.TabIndex = 0;
            this.ControllTooStrip.Text = "View controller";
            // 
            // btAutoScale
            // 
            this.btAutoScale.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btAutoScale.Image = ((System.Drawing.Image)(resources.GetObject("btAutoScale.Image")));
            this.btAutoScale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btAutoScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAutoScale.Name = "btAutoScale";
            this.btAutoScale.Size = new System.Drawing.Size(89, 28);
            this.btAutoScale.Text = "AutoScale";
            this.btAutoScale.Click += new System.EventHandler(this.AutoScale_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 31);
            // 
            // Reset
            // 
            this.Reset.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Reset.Image = ((System.Drawing.Image)(resources.GetObject("Reset.Image")));
            this.Reset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(55, 28);
            this.Reset.Text = "Reset";
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 31);
            // 
            // bNextRead
            // 
            this.bNextRead.Enabled = false;
            this.bNextRead.Image = ((System.Drawing.Image)(resources.GetObject("bNextRead.Image")));
            this.bNextRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bNextRead.Name = "bNextRead";
            this.bNextRead.Size = new System.Drawing.Size(52, 28);
            this.bNextRead.Text = "Next";
            this.bNextRead.ToolTipText = "Single Read     F5";
            this.bNextRead.Click += new System.EventHandler(this.bNextRead_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 31);
            // 
            // bRun
            // 
            this.bRun.Enabled = false;
            this.bRun.Image = ((System.Drawing.Image)(resources.GetObject("bRun.Image")));
            this.bRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(52, 28);
            this.bRun.Text = "Start";
            this.bRun.ToolTipText = "Continous Read     F6";
            this.bRun.Click += new System.EventHandler(this.b_play_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 31);
            // 
            // bPause
            // 
            this.bPause.Image = global::ValteVio.Properties.Resources.stop_162;
            this.bPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bPause.Name = "bPause";
            this.bPause.Size = new System.Drawing.Size(52, 28);
            this.bPause.Text = "Stop";
            this.bPause.ToolTipText = "Stop     F7";
            this.bPause.Click += new System.EventHandler(this.bstop_1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 31);
            // 
            // bRecord
            // 
            this.bRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bRecord.Image = ((System.Drawing.Image)(resources.GetObject("bRecord.Image")));
            this.bRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRecord.Name = "bRecord";
            this.bRecord.Size = new System.Drawing.Size(23, 28);
            this.bRecord.Text = "Record";
            this.bRecord.ToolTipText = "Record     F8";
            this.bRecord.Click += new System.EventHandler(this.bRecord_Click);
            // 
            // CalCCT
            // 
            this.CalCCT.Image = ((System.Drawing.Image)(resources.GetObject("CalCCT.Image")));
            this.CalCCT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CalCCT.Name = "CalCCT";
            this.CalCCT.Size = new System.Drawing.Size(72, 28);
            this.CalCCT.Text = "CAl CCT";
            this.CalCCT.Click += new System.EventHandler(this.CalCCT_Click);
            // 
            // xAxis1
            // 
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 2048D);
            // 
            // yAxis1
            // 
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            // 
            // SpectraGraph
            // 
            this.SpectraGraph.BackColor = System.Drawing.Color.Transparent;
            this.SpectraGraph.Border = NationalInstruments.UI.Border.None;
            this.SpectraGraph.Caption = "PROJECT NAME";
            this.SpectraGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.SpectraGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.SpectraGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpectraGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1});
            this.SpectraGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpectraGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.SpectraGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.SpectraGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.SpectraGraph.Location = new System.Drawing.Point(2, 72);
            this.SpectraGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SpectraGraph.MinimumSize = new System.Drawing.Size(200, 14);
            this.SpectraGraph.Name = "SpectraGraph";
            this.SpectraGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.SpectraGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.SpectraGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.refPlot,
            this.LoadPlot,
            this.darkPlot,
            this.RawPlot,
            this.RealPlot});
            this.SpectraGraph.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SpectraGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.SpectraGraph.Size = new System.Drawing.Size(733, 379);
            this.SpectraGraph.TabIndex = 4;
            this.SpectraGraph.Visible = false;
            this.SpectraGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.SpectraGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.SpectraGraph.ZoomAnimation = false;
            this.SpectraGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.scatterGraph1_AfterMoveCursor);
            this.SpectraGraph.PlotAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.scatterGraph1_PlotAreaMouseDown);
            this.SpectraGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_PlotAreaMouseMove);
            this.SpectraGraph.Zoom += new NationalInstruments.UI.ActionEventHandler(this.scatterGraph1_Zoom_1);
            this.SpectraGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpectraGraph_MouseDoubleClick);
            // 
            // xyCursor1
            // 
            this.xyCursor1.Color = System.Drawing.Color.CornflowerBlue;
            this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor1.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(173)))), ((int)(((byte)(216)))), ((int)(((byte)(230)))));
            this.xyCursor1.LabelForeColor = System.Drawing.Color.DimGray;
            this.xyCursor1.LabelVisible = true;
            this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Wavelength 0.#");
            this.xyCursor1.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "Intensity 0.#");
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
            this.RealPlot.FillBase = NationalInstruments.UI.XYPlotFillBase.XValue;
            this.RealPlot.HistoryCapacity = 3680;
            this.RealPlot.LineColor = System.Drawing.Color.BurlyWood;
            this.RealPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.RealPlot.LineWidth = 0.5F;
            this.RealPlot.PointColor = System.Drawing.Color.Gold;
            this.RealPlot.PointSize = new System.Drawing.Size(10, 10);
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
            this.refPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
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
            this.LoadPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.LoadPlot.XAxis = this.xAxis1;
            this.LoadPlot.YAxis = this.yAxis1;
            // 
            // darkPlot
            // 
            this.darkPlot.CanScaleYAxis = true;
            this.darkPlot.FillToBaseColor = System.Drawing.Color.DarkGray;
            this.darkPlot.HistoryCapacity = 1;
            this.darkPlot.LineColor = System.Drawing.Color.DimGray;
            this.darkPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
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
            this.RawPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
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
            this.RunState.Enabled = true;
            this.RunState.Interval = 10;
            this.RunState.Tick += new System.EventHandler(this.RunState_Tick);
            // 
            // splitDS
            // 
            this.splitDS.BackColor = System.Drawing.Color.Transparent;
            this.splitDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDS.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitDS.IsSplitterFixed = true;
            this.splitDS.Location = new System.Drawing.Point(2, 22);
            this.splitDS.Name = "splitDS";
            this.splitDS.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDS.Panel1
            // 
            this.splitDS.Panel1.Controls.Add(this.btnDSLoad);
            this.splitDS.Panel1.Controls.Add(this.btnDSTestRun);
            this.splitDS.Panel1.Controls.Add(this.btnDSEdit);
            // 
            // splitDS.Panel2
            // 
            this.splitDS.Panel2.Controls.Add(this.DSTable);
            this.splitDS.Size = new System.Drawing.Size(233, 314);
            this.splitDS.SplitterWidth = 1;
            this.splitDS.TabIndex = 3;
            // 
            // btnDSLoad
            // 
            this.btnDSLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDSLoad.Location = new System.Drawing.Point(82, 8);
            this.btnDSLoad.Name = "btnDSLoad";
            this.btnDSLoad.Size = new System.Drawing.Size(66, 31);
            this.btnDSLoad.TabIndex = 1;
            this.btnDSLoad.Text = "Load";
            this.btnDSLoad.Click += new System.EventHandler(this.btnDSLoad_Click);
            // 
            // btnDSTestRun
            // 
            this.btnDSTestRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDSTestRun.Location = new System.Drawing.Point(156, 8);
            this.btnDSTestRun.Name = "btnDSTestRun";
            this.btnDSTestRun.Size = new System.Drawing.Size(66, 31);
            this.btnDSTestRun.TabIndex = 1;
            this.btnDSTestRun.Text = "Test Run";
            this.btnDSTestRun.Click += new System.EventHandler(this.btnDSTestRun_Click);
            // 
            // btnDSEdit
            // 
            this.btnDSEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDSEdit.Location = new System.Drawing.Point(8, 8);
            this.btnDSEdit.Name = "btnDSEdit";
            this.btnDSEdit.Size = new System.Drawing.Size(66, 31);
            this.btnDSEdit.TabIndex = 1;
            this.btnDSEdit.Text = "Edit";
            this.btnDSEdit.Click += new System.EventHandler(this.btnDSEdit_Click);
            // 
            // DSTable
            // 
            this.DSTable.AllowUserToAddRows = false;
            this.DSTable.AllowUserToDeleteRows = false;
            this.DSTable.AllowUserToResizeColumns = false;
            this.DSTable.AllowUserToResizeRows = false;
            this.DSTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DSTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DSTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DSTable.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DSTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.DSTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DSTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(232)))), ((int)(((byte)(241)))));
            this.DSTable.HighlightSelectedColumnHeaders = false;
            this.DSTable.Location = new System.Drawing.Point(0, 0);
            this.DSTable.MultiSelect = false;
            this.DSTable.Name = "DSTable";
            this.DSTable.ReadOnly = true;
            this.DSTable.RowHeadersVisible = false;
            this.DSTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DSTable.RowTemplate.Height = 23;
            this.DSTable.SelectAllSignVisible = false;
            this.DSTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DSTable.Size = new System.Drawing.Size(233, 263);
            this.DSTable.TabIndex = 2;
            this.DSTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DSTable_DataError);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label1.Location = new System.Drawing.Point(7, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Y Position";
            // 
            // LensPosY
            // 
            this.LensPosY.BackColor = System.Drawing.Color.Transparent;
            this.LensPosY.BackgroundStyle.Class = "";
            this.LensPosY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LensPosY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LensPosY.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LensPosY.ForeColor = System.Drawing.Color.Crimson;
            this.LensPosY.Location = new System.Drawing.Point(101, 31);
            this.LensPosY.Name = "LensPosY";
            this.LensPosY.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LensPosY.Size = new System.Drawing.Size(127, 27);
            this.LensPosY.TabIndex = 6;
            this.LensPosY.Text = "1500";
            this.LensPosY.Click += new System.EventHandler(this.LenPos_Click);
            // 
            // TrendGraph
            // 
            this.TrendGraph.BackColor = System.Drawing.Color.Transparent;
            this.TrendGraph.Border = NationalInstruments.UI.Border.None;
            this.TrendGraph.Caption = "Time Trend";
            this.TrendGraph.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            this.TrendGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TrendGraph.CaptionVisible = false;
            this.TrendGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xySimCursor});
            this.TrendGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrendGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
            this.TrendGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.TrendGraph.Location = new System.Drawing.Point(0, 25);
            this.TrendGraph.MinimumSize = new System.Drawing.Size(200, 9);
            this.TrendGraph.Name = "TrendGraph";
            this.TrendGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.TrendGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.TrendGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.trendPlot});
            this.TrendGraph.SelectionColor = System.Drawing.Color.Silver;
            this.TrendGraph.Size = new System.Drawing.Size(513, 268);
            this.TrendGraph.TabIndex = 0;
            this.TrendGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.TrendxAxis});
            this.TrendGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            this.TrendGraph.ZoomAnimation = false;
            this.TrendGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.TrendGraph_AfterMoveCursor);
            this.TrendGraph.PlotAreaBoundsChanged += new System.EventHandler(this.TrendGraph_PlotAreaBoundsChanged);
            // 
            // xySimCursor
            // 
            this.xySimCursor.Color = System.Drawing.Color.Crimson;
            this.xySimCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xySimCursor.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.xySimCursor.LabelFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xySimCursor.LabelForeColor = System.Drawing.Color.Black;
            this.xySimCursor.LineWidth = 2F;
            this.xySimCursor.Plot = this.trendPlot;
            this.xySimCursor.PointSize = new System.Drawing.Size(0, 0);
            this.xySimCursor.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xySimCursor.XPosition = 10D;
            this.xySimCursor.YPosition = 10D;
            // 
            // trendPlot
            // 
            this.trendPlot.CanScaleYAxis = true;
            this.trendPlot.LineColor = System.Drawing.Color.MidnightBlue;
            this.trendPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.trendPlot.ToolTipsEnabled = true;
            this.trendPlot.Visible = false;
            this.trendPlot.XAxis = this.TrendxAxis;
            this.trendPlot.YAxis = this.yAxis3;
            // 
            // TrendxAxis
            // 
            this.TrendxAxis.Caption = "Time";
            this.TrendxAxis.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TrendxAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.TrendxAxis.MajorDivisions.GridVisible = true;
            this.TrendxAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "m'm':s's'.fff");
            this.TrendxAxis.Mode = NationalInstruments.UI.AxisMode.ScopeChart;
            this.TrendxAxis.Range = new NationalInstruments.UI.Range(0D, 180D);
            // 
            // yAxis3
            // 
            this.yAxis3.Caption = "Intensity(a.u.)";
            this.yAxis3.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis3.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis3.MajorDivisions.GridVisible = true;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.toolStripSeparator17});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(513, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(73, 22);
            this.toolStripLabel6.Text = "Time Trend";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // DistanceGraph
            // 
            this.DistanceGraph.Border = NationalInstruments.UI.Border.None;
            this.DistanceGraph.Caption = "Spatial distribution";
            this.DistanceGraph.CaptionBackColor = System.Drawing.Color.Thistle;
            this.DistanceGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DistanceGraph.CaptionVisible = false;
            this.DistanceGraph.Location = new System.Drawing.Point(270, 143);
            this.DistanceGraph.MinimumSize = new System.Drawing.Size(200, 9);
            this.DistanceGraph.Name = "DistanceGraph";
            this.DistanceGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.DistanceGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.DistanceGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.DistanceGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.DistanceGraph.Size = new System.Drawing.Size(200, 86);
            this.DistanceGraph.TabIndex = 0;
            this.DistanceGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis3});
            this.DistanceGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis4});
            this.DistanceGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.TrendGraph_AfterMoveCursor);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.CanScaleYAxis = true;
            this.scatterPlot1.LineColor = System.Drawing.Color.MidnightBlue;
            this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scatterPlot1.ToolTipsEnabled = true;
            this.scatterPlot1.Visible = false;
            this.scatterPlot1.XAxis = this.xAxis3;
            this.scatterPlot1.YAxis = this.yAxis4;
            // 
            // xAxis3
            // 
            this.xAxis3.Caption = "Distance(mm)";
            this.xAxis3.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis3.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis3.MajorDivisions.GridVisible = true;
            this.xAxis3.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
            this.xAxis3.Range = new NationalInstruments.UI.Range(0D, 5D);
            // 
            // yAxis4
            // 
            this.yAxis4.Caption = "Intensity(a.u.)";
            this.yAxis4.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis4.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis4.MajorDivisions.GridVisible = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnScanMap,
            this.toolStripSeparator18,
            this.btnSpatialData,
            this.toolStripSeparator20,
            this.lbSelParam,
            this.cbSelParam,
            this.toolStripSeparator21,
            this.tsmImageSave,
            this.tsmDataSave});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(483, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnScanMap
            // 
            this.btnScanMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnScanMap.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnScanMap.Image = ((System.Drawing.Image)(resources.GetObject("btnScanMap.Image")));
            this.btnScanMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScanMap.Name = "btnScanMap";
            this.btnScanMap.Size = new System.Drawing.Size(69, 22);
            this.btnScanMap.Text = "Scan Map";
            this.btnScanMap.Click += new System.EventHandler(this.btnScanMap_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSpatialData
            // 
            this.btnSpatialData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSpatialData.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSpatialData.Image = ((System.Drawing.Image)(resources.GetObject("btnSpatialData.Image")));
            this.btnSpatialData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpatialData.Name = "btnSpatialData";
            this.btnSpatialData.Size = new System.Drawing.Size(76, 22);
            this.btnSpatialData.Text = "Spatial Data";
            this.btnSpatialData.Click += new System.EventHandler(this.btnSpatialData_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // lbSelParam
            // 
            this.lbSelParam.Name = "lbSelParam";
            this.lbSelParam.Size = new System.Drawing.Size(41, 22);
            this.lbSelParam.Text = "Param";
            this.lbSelParam.Visible = false;
            // 
            // cbSelParam
            // 
            this.cbSelParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelParam.Name = "cbSelParam";
            this.cbSelParam.Size = new System.Drawing.Size(100, 25);
            this.cbSelParam.Visible = false;
            this.cbSelParam.SelectedIndexChanged += new System.EventHandler(this.cbSelParam_SelectedIndexChanged);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmImageSave
            // 
            this.tsmImageSave.Enabled = false;
            this.tsmImageSave.Image = global::ValteVio.Properties.Resources.save;
            this.tsmImageSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmImageSave.Name = "tsmImageSave";
            this.tsmImageSave.Size = new System.Drawing.Size(80, 22);
            this.tsmImageSave.Text = "3D Image";
            this.tsmImageSave.Visible = false;
            this.tsmImageSave.Click += new System.EventHandler(this.tsmSDImageSave_Click);
            // 
            // tsmDataSave
            // 
            this.tsmDataSave.Enabled = false;
            this.tsmDataSave.Image = global::ValteVio.Properties.Resources.save;
            this.tsmDataSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmDataSave.Name = "tsmDataSave";
            this.tsmDataSave.Size = new System.Drawing.Size(52, 22);
            this.tsmDataSave.Text = "Data";
            this.tsmDataSave.Visible = false;
            this.tsmDataSave.Click += new System.EventHandler(this.tsmDataSave_Click);
            // 
            // timer_SimInfo
            // 
            this.timer_SimInfo.Tick += new System.EventHandler(this.timer_SimInfo_Tick);
            // 
            // SPEAMENU
            // 
            this.SPEAMENU.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.SPEAMENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSPEAStart,
            this.toolStripSeparator15,
            this.btnSPEAStop,
            this.toolStripSeparator16,
            this.btnStageInit,
            this.toolStripSeparator19,
            this.btnViewVision,
            this.btnLensCal,
            this.btnPseudoA});
            this.SPEAMENU.Location = new System.Drawing.Point(0, 0);
            this.SPEAMENU.Name = "SPEAMENU";
            this.SPEAMENU.Size = new System.Drawing.Size(1009, 55);
            this.SPEAMENU.TabIndex = 7;
            this.SPEAMENU.Text = "toolStrip2";
            // 
            // btnSPEAStart
            // 
            this.btnSPEAStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSPEAStart.Image = global::ValteVio.Properties.Resources.play_1;
            this.btnSPEAStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSPEAStart.Name = "btnSPEAStart";
            this.btnSPEAStart.Size = new System.Drawing.Size(52, 52);
            this.btnSPEAStart.Text = "SPEA START";
            this.btnSPEAStart.ToolTipText = "SPEA START";
            this.btnSPEAStart.Click += new System.EventHandler(this.btnSPEAStart_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 55);
            // 
            // btnSPEAStop
            // 
            this.btnSPEAStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSPEAStop.Enabled = false;
            this.btnSPEAStop.Image = global::ValteVio.Properties.Resources.stop_1;
            this.btnSPEAStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSPEAStop.Name = "btnSPEAStop";
            this.btnSPEAStop.Size = new System.Drawing.Size(52, 52);
            this.btnSPEAStop.Text = "SPEA STOP";
            this.btnSPEAStop.ToolTipText = "SPEA STOP";
            this.btnSPEAStop.Click += new System.EventHandler(this.btnSPEAStop_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 55);
            // 
            // btnStageInit
            // 
            this.btnStageInit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStageInit.Image = global::ValteVio.Properties.Resources.StageINIT;
            this.btnStageInit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStageInit.Name = "btnStageInit";
            this.btnStageInit.Size = new System.Drawing.Size(52, 52);
            this.btnStageInit.Text = "toolStripButton1";
            this.btnStageInit.ToolTipText = "SPEA INIT";
            this.btnStageInit.Click += new System.EventHandler(this.btnStageInit_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 55);
            // 
            // btnViewVision
            // 
            this.btnViewVision.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnViewVision.Enabled = false;
            this.btnViewVision.Image = global::ValteVio.Properties.Resources.photo_camera2;
            this.btnViewVision.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewVision.Name = "btnViewVision";
            this.btnViewVision.Size = new System.Drawing.Size(52, 52);
            this.btnViewVision.Text = "View SPEA Vision";
            this.btnViewVision.Click += new System.EventHandler(this.btnViewVision_Click);
            // 
            // btnLensCal
            // 
            this.btnLensCal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnLensCal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLensCal.Image = global::ValteVio.Properties.Resources.LensCal;
            this.btnLensCal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLensCal.Name = "btnLensCal";
            this.btnLensCal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnLensCal.Size = new System.Drawing.Size(52, 52);
            this.btnLensCal.Text = "toolStripButton2";
            this.btnLensCal.ToolTipText = "Distance Calibration";
            this.btnLensCal.Click += new System.EventHandler(this.btnLensCal_Click);
            // 
            // btnPseudoA
            // 
            this.btnPseudoA.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnPseudoA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPseudoA.Image = ((System.Drawing.Image)(resources.GetObject("btnPseudoA.Image")));
            this.btnPseudoA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPseudoA.Name = "btnPseudoA";
            this.btnPseudoA.Size = new System.Drawing.Size(52, 52);
            this.btnPseudoA.Text = "SAC";
            this.btnPseudoA.ToolTipText = "Pseudo Actinometry Correction ";
            this.btnPseudoA.Click += new System.EventHandler(this.btnPseudoA_Click);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "comboItem1";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "comboItem2";
            // 
            // warningBox
            // 
            this.warningBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.warningBox.AutoCloseTimeout = 10;
            this.warningBox.AutoSize = true;
            this.warningBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.warningBox.Location = new System.Drawing.Point(695, 286);
            this.warningBox.Name = "warningBox";
            this.warningBox.OptionsButtonVisible = false;
            this.warningBox.Size = new System.Drawing.Size(314, 70);
            this.warningBox.TabIndex = 5;
            this.warningBox.Text = "<b>Warning Box</b> control with <i>text-markup</i> support.";
            this.warningBox.WordWrap = true;
            this.warningBox.CloseClick += new System.EventHandler(this.warningBox_CloseClick);
            // 
            // StatusBar
            // 
            this.StatusBar.AntiAlias = true;
            this.StatusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.strSelModel,
            this.progressRun,
            this.strTime,
            this.darkstatus,
            this.refstatus,
            this.IntTimeStatus,
            this.RMSStatus});
            this.StatusBar.Location = new System.Drawing.Point(0, 844);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.StatusBar.Size = new System.Drawing.Size(1009, 29);
            this.StatusBar.Stretch = true;
            this.StatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.StatusBar.TabIndex = 13;
            this.StatusBar.TabStop = false;
            this.StatusBar.Text = "bar1";
            // 
            // strSelModel
            // 
            this.strSelModel.Image = global::ValteVio.Properties.Resources.barcode_24;
            this.strSelModel.Name = "strSelModel";
            this.strSelModel.Text = "Northwind Optics";
            // 
            // progressRun
            // 
            this.progressRun.BackStyle.Class = "";
            this.progressRun.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressRun.ChunkColor = System.Drawing.Color.Red;
            this.progressRun.ChunkGradientAngle = 0F;
            this.progressRun.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressRun.Name = "progressRun";
            this.progressRun.RecentlyUsed = false;
            this.progressRun.Text = "STOP";
            this.progressRun.TextVisible = true;
            this.progressRun.Width = 150;
            // 
            // strTime
            // 
            this.strTime.BorderType = DevComponents.DotNetBar.eBorderType.Sunken;
            this.strTime.ForeColor = System.Drawing.Color.Black;
            this.strTime.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.strTime.Name = "strTime";
            this.strTime.Text = "AcqTime : 0ms";
            this.strTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.strTime_MouseDown);
            // 
            // darkstatus
            // 
            this.darkstatus.BackColor = System.Drawing.Color.Transparent;
            this.darkstatus.BorderType = DevComponents.DotNetBar.eBorderType.Raised;
            this.darkstatus.ForeColor = System.Drawing.Color.Black;
            this.darkstatus.Name = "darkstatus";
            this.darkstatus.Text = "DARK OFF";
            this.darkstatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.darkstatus.Width = 90;
            this.darkstatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.darkstatus_MouseDown);
            // 
            // refstatus
            // 
            this.refstatus.BorderType = DevComponents.DotNetBar.eBorderType.Raised;
            this.refstatus.ForeColor = System.Drawing.Color.Black;
            this.refstatus.Name = "refstatus";
            this.refstatus.Text = "REF OFF";
            this.refstatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.refstatus.Width = 90;
            this.refstatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.refstatus_MouseDown);
            // 
            // IntTimeStatus
            // 
            this.IntTimeStatus.BorderType = DevComponents.DotNetBar.eBorderType.Sunken;
            this.IntTimeStatus.ForeColor = System.Drawing.Color.Black;
            this.IntTimeStatus.Image = global::ValteVio.Properties.Resources.time;
            this.IntTimeStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.IntTimeStatus.Name = "IntTimeStatus";
            this.IntTimeStatus.Text = "IntTime";
            this.IntTimeStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IntTimeStatus_MouseDown);
            // 
            // RMSStatus
            // 
            this.RMSStatus.BorderType = DevComponents.DotNetBar.eBorderType.Sunken;
            this.RMSStatus.ForeColor = System.Drawing.Color.Black;
            this.RMSStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.RMSStatus.Name = "RMSStatus";
            this.RMSStatus.Text = "View RMS";
            this.RMSStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            this.RMSStatus.Width = 190;
            this.RMSStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RMSStatus_MouseDown);
            // 
            // SelectModeTab
            // 
            this.SelectModeTab.BackColor = System.Drawing.Color.Transparent;
            // 
            // SelectModeTab.ControlBox
            // 
            this.SelectModeTab.ControlBox.CloseBox.Name = "";
            // 
            // SelectModeTab.ControlBox.MenuBox
            // 
            this.SelectModeTab.ControlBox.MenuBox.Name = "";
            this.SelectModeTab.ControlBox.Name = "";
            this.SelectModeTab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SelectModeTab.ControlBox.MenuBox,
            this.SelectModeTab.ControlBox.CloseBox});
            this.SelectModeTab.ControlBox.Visible = false;
            this.SelectModeTab.Controls.Add(this.TabMainPanel);
            this.SelectModeTab.Controls.Add(this.TabSpectraPanel);
            this.SelectModeTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectModeTab.Location = new System.Drawing.Point(0, 55);
            this.SelectModeTab.Name = "SelectModeTab";
            this.SelectModeTab.ReorderTabsEnabled = true;
            this.SelectModeTab.SelectedTabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.SelectModeTab.SelectedTabIndex = 1;
            this.SelectModeTab.Size = new System.Drawing.Size(1009, 789);
            this.SelectModeTab.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.SelectModeTab.TabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SelectModeTab.TabIndex = 14;
            this.SelectModeTab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabMain,
            this.TabSpectra});
            this.SelectModeTab.Text = "superTabControl1";
            this.SelectModeTab.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.SelectModeTab_SelectedTabChanged);
            // 
            // TabMainPanel
            // 
            this.TabMainPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.TabMainPanel.Controls.Add(this.warningBox);
            this.TabMainPanel.Controls.Add(this.splitContainer);
            this.TabMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMainPanel.Location = new System.Drawing.Point(0, 0);
            this.TabMainPanel.Name = "TabMainPanel";
            this.TabMainPanel.Size = new System.Drawing.Size(1009, 759);
            this.TabMainPanel.TabIndex = 1;
            this.TabMainPanel.TabItem = this.TabMain;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.splitContTop);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1009, 759);
            this.splitContainer.SplitterPosition = 457;
            this.splitContainer.TabIndex = 12;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // splitContTop
            // 
            this.splitContTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContTop.IsSplitterFixed = true;
            this.splitContTop.Location = new System.Drawing.Point(0, 0);
            this.splitContTop.Name = "splitContTop";
            this.splitContTop.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.splitContTop.Panel1.Controls.Add(this.groupControl2);
            this.splitContTop.Panel1.Controls.Add(this.groupControl1);
            this.splitContTop.Panel1.Text = "Panel1";
            this.splitContTop.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.splitContTop.Panel2.Controls.Add(this.PanelMainGraph);
            this.splitContTop.Panel2.Text = "Panel2";
            this.splitContTop.Size = new System.Drawing.Size(1009, 457);
            this.splitContTop.SplitterPosition = 263;
            this.splitContTop.TabIndex = 0;
            this.splitContTop.Text = "splitContainerControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.splitDS);
            this.groupControl2.Location = new System.Drawing.Point(13, 119);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(237, 338);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = "Distance Sequence";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Controls.Add(this.LensPosX);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.LensPosY);
            this.groupControl1.Location = new System.Drawing.Point(13, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(237, 106);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "SPEA Control";
            // 
            // LensPosX
            // 
            this.LensPosX.BackColor = System.Drawing.Color.Transparent;
            this.LensPosX.BackgroundStyle.Class = "";
            this.LensPosX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LensPosX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LensPosX.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LensPosX.ForeColor = System.Drawing.Color.Crimson;
            this.LensPosX.Location = new System.Drawing.Point(98, 71);
            this.LensPosX.Name = "LensPosX";
            this.LensPosX.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LensPosX.Size = new System.Drawing.Size(134, 27);
            this.LensPosX.TabIndex = 8;
            this.LensPosX.Text = "0.00";
            this.LensPosX.Click += new System.EventHandler(this.LenPosX_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label2.Location = new System.Drawing.Point(7, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "X Position";
            // 
            // PanelMainGraph
            // 
            this.PanelMainGraph.Controls.Add(this.SpectraGraph);
            this.PanelMainGraph.Controls.Add(this.ControllTooStrip);
            this.PanelMainGraph.Controls.Add(this.toolStrip1);
            this.PanelMainGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMainGraph.Location = new System.Drawing.Point(0, 0);
            this.PanelMainGraph.Name = "PanelMainGraph";
            this.PanelMainGraph.Size = new System.Drawing.Size(737, 453);
            this.PanelMainGraph.TabIndex = 5;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl2.IsSplitterFixed = true;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.splitContainerControl2.Panel1.Controls.Add(this.TrendGraph);
            this.splitContainerControl2.Panel1.Controls.Add(this.toolStrip3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.splitContainerControl2.Panel2.Controls.Add(this.ScanTab);
            this.splitContainerControl2.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1009, 297);
            this.splitContainerControl2.SplitterPosition = 517;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // ScanTab
            // 
            this.ScanTab.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ScanTab.Appearance.Options.UseBackColor = true;
            this.ScanTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScanTab.Location = new System.Drawing.Point(0, 25);
            this.ScanTab.Name = "ScanTab";
            this.ScanTab.SelectedTabPage = this.ScanMapPage;
            this.ScanTab.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.ScanTab.Size = new System.Drawing.Size(483, 268);
            this.ScanTab.TabIndex = 2;
            this.ScanTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ScanMapPage,
            this.SpatialPage});
            // 
            // ScanMapPage
            // 
            this.ScanMapPage.Controls.Add(this.panel_Map);
            this.ScanMapPage.Name = "ScanMapPage";
            this.ScanMapPage.Size = new System.Drawing.Size(477, 239);
            this.ScanMapPage.Text = "Scan Map";
            // 
            // panel_Map
            // 
            this.panel_Map.AutoScroll = true;
            this.panel_Map.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Map.Controls.Add(this.MapBox);
            this.panel_Map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Map.Location = new System.Drawing.Point(0, 0);
            this.panel_Map.Name = "panel_Map";
            this.panel_Map.Size = new System.Drawing.Size(477, 239);
            this.panel_Map.TabIndex = 24;
            // 
            // MapBox
            // 
            this.MapBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapBox.Location = new System.Drawing.Point(0, 0);
            this.MapBox.Name = "MapBox";
            this.MapBox.Size = new System.Drawing.Size(477, 239);
            this.MapBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MapBox.TabIndex = 22;
            this.MapBox.TabStop = false;
            // 
            // SpatialPage
            // 
            this.SpatialPage.Appearance.PageClient.BackColor = System.Drawing.Color.Turquoise;
            this.SpatialPage.Appearance.PageClient.Options.UseBackColor = true;
            this.SpatialPage.Controls.Add(this.axCWGraph3D1);
            this.SpatialPage.Controls.Add(this.DistanceGraph);
            this.SpatialPage.Name = "SpatialPage";
            this.SpatialPage.Size = new System.Drawing.Size(477, 239);
            this.SpatialPage.Text = "Spatial Data";
            // 
            // axCWGraph3D1
            // 
            this.axCWGraph3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCWGraph3D1.Location = new System.Drawing.Point(0, 0);
            this.axCWGraph3D1.Name = "axCWGraph3D1";
            this.axCWGraph3D1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCWGraph3D1.OcxState")));
            this.axCWGraph3D1.Size = new System.Drawing.Size(477, 239);
            this.axCWGraph3D1.TabIndex = 1;
            // 
            // TabMain
            // 
            this.TabMain.AttachedControl = this.TabMainPanel;
            this.TabMain.GlobalItem = false;
            this.TabMain.Name = "TabMain";
            this.TabMain.Text = "Main";
            // 
            // TabSpectraPanel
            // 
            this.TabSpectraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabSpectraPanel.Location = new System.Drawing.Point(0, 0);
            this.TabSpectraPanel.Name = "TabSpectraPanel";
            this.TabSpectraPanel.Size = new System.Drawing.Size(1009, 759);
            this.TabSpectraPanel.TabIndex = 0;
            this.TabSpectraPanel.TabItem = this.TabSpectra;
            // 
            // TabSpectra
            // 
            this.TabSpectra.AttachedControl = this.TabSpectraPanel;
            this.TabSpectra.GlobalItem = false;
            this.TabSpectra.Name = "TabSpectra";
            this.TabSpectra.Text = "Spectra Data";
            // 
            // DataSROES
            // 
            this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1009, 873);
            this.Controls.Add(this.SelectModeTab);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.SPEAMENU);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "DataSROES";
            this.ShowInTaskbar = false;
            this.Text = "Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Data_FormClosing);
            this.Load += new System.EventHandler(this.Data_Load);
            this.Enter += new System.EventHandler(this.DataSROES_Enter);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ControllTooStrip.ResumeLayout(false);
            this.ControllTooStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
            this.splitDS.Panel1.ResumeLayout(false);
            this.splitDS.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDS)).EndInit();
            this.splitDS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.SPEAMENU.ResumeLayout(false);
            this.SPEAMENU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectModeTab)).EndInit();
            this.SelectModeTab.ResumeLayout(false);
            this.TabMainPanel.ResumeLayout(false);
            this.TabMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContTop)).EndInit();
            this.splitContTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelMainGraph)).EndInit();
            this.PanelMainGraph.ResumeLayout(false);
            this.PanelMainGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScanTab)).EndInit();
            this.ScanTab.ResumeLayout(false);
            this.ScanMapPage.ResumeLayout(false);
            this.panel_Map.ResumeLayout(false);
            this.panel_Map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapBox)).EndInit();
            this.SpatialPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
