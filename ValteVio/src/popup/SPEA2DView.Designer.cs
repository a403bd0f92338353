namespace ValteVio.popup
{
    partial class SPEA2DView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPEA2DView));
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.bUseTabbedMdi = new DevExpress.XtraBars.BarCheckItem();
            this.bCascade = new DevExpress.XtraBars.BarButtonItem();
            this.bTileV = new DevExpress.XtraBars.BarButtonItem();
            this.bTileH = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.AnalPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.SPEA2DTree = new DevComponents.AdvTree.AdvTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.firstNode = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.bSelData = new System.Windows.Forms.Button();
            this.optionPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nScanMax = new System.Windows.Forms.NumericUpDown();
            this.nScaleMin = new System.Windows.Forms.NumericUpDown();
            this.cbColorMapStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPlotStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveImage = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDataName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSelParam = new DevExpress.XtraEditors.ComboBoxEdit();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.nativeMdiView1 = new DevExpress.XtraBars.Docking2010.Views.NativeMdi.NativeMdiView(this.components);
            this.WindowTSM = new DevExpress.XtraBars.BarSubItem();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.AnalPanel.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPEA2DTree)).BeginInit();
            this.optionPanel.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nScanMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nScaleMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorMapStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlotStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nativeMdiView1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this.AnalPanel;
            this.barManager1.Images = this.imageList2;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.bUseTabbedMdi,
            this.bCascade,
            this.bTileV,
            this.bTileH});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 6;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "&Window";
            this.barSubItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.Glyph")));
            this.barSubItem1.Id = 0;
            this.barSubItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.LargeGlyph")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bUseTabbedMdi),
            new DevExpress.XtraBars.LinkPersistInfo(this.bCascade, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bTileV),
            new DevExpress.XtraBars.LinkPersistInfo(this.bTileH)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bUseTabbedMdi
            // 
            this.bUseTabbedMdi.Caption = "Use TabbedMDI";
            this.bUseTabbedMdi.Checked = true;
            this.bUseTabbedMdi.Id = 1;
            this.bUseTabbedMdi.Name = "bUseTabbedMdi";
            this.bUseTabbedMdi.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bUseTabbedMdi.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bUseTabbedMdi_CheckedChanged);
            // 
            // bCascade
            // 
            this.bCascade.Caption = "Cascade";
            this.bCascade.Id = 2;
            this.bCascade.ImageIndex = 1;
            this.bCascade.Name = "bCascade";
            this.bCascade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bCascade_ItemClick);
            // 
            // bTileV
            // 
            this.bTileV.Caption = "Tile Vertical";
            this.bTileV.Id = 3;
            this.bTileV.ImageIndex = 3;
            this.bTileV.Name = "bTileV";
            this.bTileV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bTileV_ItemClick);
            // 
            // bTileH
            // 
            this.bTileH.Caption = "Tile Horizontal";
            this.bTileH.Id = 4;
            this.bTileH.ImageIndex = 2;
            this.bTileH.Name = "bTileH";
            this.bTileH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bTileH_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(185, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 266);
            this.barDockControlBottom.Size = new System.Drawing.Size(185, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 242);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(185, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 242);
            // 
            // AnalPanel
            // 
            this.AnalPanel.Controls.Add(this.dockPanel2_Container);
            this.AnalPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.AnalPanel.FloatVertical = true;
            this.AnalPanel.ID = new System.Guid("05dd0e86-330e-4c37-a9a5-a5c5ddd21a36");
            this.AnalPanel.Location = new System.Drawing.Point(0, 0);
            this.AnalPanel.Name = "AnalPanel";
            this.AnalPanel.Options.ShowCloseButton = false;
            this.AnalPanel.OriginalSize = new System.Drawing.Size(184, 161);
            this.AnalPanel.Size = new System.Drawing.Size(193, 293);
            this.AnalPanel.Text = "2D Analysis";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.SPEA2DTree);
            this.dockPanel2_Container.Controls.Add(this.bSelData);
            this.dockPanel2_Container.Controls.Add(this.barDockControlLeft);
            this.dockPanel2_Container.Controls.Add(this.barDockControlRight);
            this.dockPanel2_Container.Controls.Add(this.barDockControlBottom);
            this.dockPanel2_Container.Controls.Add(this.barDockControlTop);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(185, 266);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // SPEA2DTree
            // 
            this.SPEA2DTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SPEA2DTree.AllowDrop = true;
            this.SPEA2DTree.BackColor = System.Drawing.SystemColors.Window;
            this.SPEA2DTree.BackgroundStyle.Class = "TreeBorderKey";
            this.SPEA2DTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SPEA2DTree.ColumnsVisible = false;
            this.SPEA2DTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPEA2DTree.DragDropEnabled = false;
            this.SPEA2DTree.DragDropNodeCopyEnabled = false;
            this.SPEA2DTree.GridColumnLines = false;
            this.SPEA2DTree.ImageList = this.imageList1;
            this.SPEA2DTree.Location = new System.Drawing.Point(0, 72);
            this.SPEA2DTree.MultiSelect = true;
            this.SPEA2DTree.Name = "SPEA2DTree";
            this.SPEA2DTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.firstNode});
            this.SPEA2DTree.NodesConnector = this.nodeConnector1;
            this.SPEA2DTree.NodeStyle = this.elementStyle1;
            this.SPEA2DTree.PathSeparator = ";";
            this.SPEA2DTree.SelectionPerCell = true;
            this.SPEA2DTree.Size = new System.Drawing.Size(185, 194);
            this.SPEA2DTree.Styles.Add(this.elementStyle1);
            this.SPEA2DTree.TabIndex = 6;
            this.SPEA2DTree.Text = "advTree1";
            this.SPEA2DTree.DoubleClick += new System.EventHandler(this.SPEA2DTree_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "database_table.png");
            this.imageList1.Images.SetKeyName(1, "datasource.png");
            this.imageList1.Images.SetKeyName(2, "database_use.png");
            this.imageList1.Images.SetKeyName(3, "cascade.bmp");
            this.imageList1.Images.SetKeyName(4, "tile_horizontal.bmp");
            this.imageList1.Images.SetKeyName(5, "tile_vertical.bmp");
            // 
            // firstNode
            // 
            this.firstNode.Expanded = true;
            this.firstNode.ImageIndex = 0;
            this.firstNode.Name = "firstNode";
            this.firstNode.Text = "2D SPEA Data";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // bSelData
            // 
            this.bSelData.Dock = System.Windows.Forms.DockStyle.Top;
            this.bSelData.Location = new System.Drawing.Point(0, 24);
            this.bSelData.Name = "bSelData";
            this.bSelData.Size = new System.Drawing.Size(185, 48);
            this.bSelData.TabIndex = 0;
            this.bSelData.Text = "Import Data";
            this.bSelData.UseVisualStyleBackColor = true;
            this.bSelData.Click += new System.EventHandler(this.bSelData_Click);
            // 
            // optionPanel
            // 
            this.optionPanel.Controls.Add(this.dockPanel1_Container);
            this.optionPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.optionPanel.ID = new System.Guid("357afb06-fce3-485d-a4b0-9e27b7759ee7");
            this.optionPanel.Location = new System.Drawing.Point(0, 293);
            this.optionPanel.Name = "optionPanel";
            this.optionPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.optionPanel.Size = new System.Drawing.Size(193, 293);
            this.optionPanel.Text = "Information";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.label6);
            this.dockPanel1_Container.Controls.Add(this.label7);
            this.dockPanel1_Container.Controls.Add(this.nScanMax);
            this.dockPanel1_Container.Controls.Add(this.nScaleMin);
            this.dockPanel1_Container.Controls.Add(this.cbColorMapStyle);
            this.dockPanel1_Container.Controls.Add(this.cbPlotStyle);
            this.dockPanel1_Container.Controls.Add(this.label4);
            this.dockPanel1_Container.Controls.Add(this.label3);
            this.dockPanel1_Container.Controls.Add(this.simpleButton1);
            this.dockPanel1_Container.Controls.Add(this.btnSaveImage);
            this.dockPanel1_Container.Controls.Add(this.label2);
            this.dockPanel1_Container.Controls.Add(this.lbDataName);
            this.dockPanel1_Container.Controls.Add(this.label1);
            this.dockPanel1_Container.Controls.Add(this.cbSelParam);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(185, 266);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 242);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "Scale Max";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "Scale Min";
            // 
            // nScanMax
            // 
            this.nScanMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nScanMax.DecimalPlaces = 1;
            this.nScanMax.Location = new System.Drawing.Point(74, 240);
            this.nScanMax.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nScanMax.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.nScanMax.Name = "nScanMax";
            this.nScanMax.Size = new System.Drawing.Size(97, 22);
            this.nScanMax.TabIndex = 4;
            // 
            // nScaleMin
            // 
            this.nScaleMin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nScaleMin.DecimalPlaces = 1;
            this.nScaleMin.Location = new System.Drawing.Point(74, 212);
            this.nScaleMin.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nScaleMin.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.nScaleMin.Name = "nScaleMin";
            this.nScaleMin.Size = new System.Drawing.Size(97, 22);
            this.nScaleMin.TabIndex = 4;
            // 
            // cbColorMapStyle
            // 
            this.cbColorMapStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbColorMapStyle.Location = new System.Drawing.Point(8, 187);
            this.cbColorMapStyle.MenuManager = this.barManager1;
            this.cbColorMapStyle.Name = "cbColorMapStyle";
            this.cbColorMapStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbColorMapStyle.Properties.Items.AddRange(new object[] {
            "ColorSpectrum",
            "GrayScale",
            "Shaded"});
            this.cbColorMapStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbColorMapStyle.Size = new System.Drawing.Size(163, 20);
            this.cbColorMapStyle.TabIndex = 3;
            this.cbColorMapStyle.SelectedIndexChanged += new System.EventHandler(this.cbColorMapStyle_SelectedIndexChanged);
            // 
            // cbPlotStyle
            // 
            this.cbPlotStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPlotStyle.Location = new System.Drawing.Point(8, 145);
            this.cbPlotStyle.MenuManager = this.barManager1;
            this.cbPlotStyle.Name = "cbPlotStyle";
            this.cbPlotStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPlotStyle.Properties.Items.AddRange(new object[] {
            "Surface",
            "SurfaceLine",
            "Line",
            "HeddenLine",
            "LinPoint"});
            this.cbPlotStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPlotStyle.Size = new System.Drawing.Size(163, 20);
            this.cbPlotStyle.TabIndex = 2;
            this.cbPlotStyle.SelectedIndexChanged += new System.EventHandler(this.cbPlotStyle_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "PlotStyle";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "ColorMapStyle";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(74, 268);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(97, 30);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Scale Change";
            this.simpleButton1.Click += new System.EventHandler(this.nScanMinMax_ValueChanged);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveImage.Location = new System.Drawing.Point(8, 94);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(163, 32);
            this.btnSaveImage.TabIndex = 2;
            this.btnSaveImage.Text = "Save 2D Graph Image";
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selected Parameter";
            // 
            // lbDataName
            // 
            this.lbDataName.AutoSize = true;
            this.lbDataName.Location = new System.Drawing.Point(22, 28);
            this.lbDataName.Name = "lbDataName";
            this.lbDataName.Size = new System.Drawing.Size(0, 14);
            this.lbDataName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Selected Data";
            // 
            // cbSelParam
            // 
            this.cbSelParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSelParam.Location = new System.Drawing.Point(8, 68);
            this.cbSelParam.MenuManager = this.barManager1;
            this.cbSelParam.Name = "cbSelParam";
            this.cbSelParam.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSelParam.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSelParam.Size = new System.Drawing.Size(163, 20);
            this.cbSelParam.TabIndex = 0;
            this.cbSelParam.SelectedIndexChanged += new System.EventHandler(this.cbSelParam_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "cascade.bmp");
            this.imageList2.Images.SetKeyName(2, "tile_horizontal.bmp");
            this.imageList2.Images.SetKeyName(3, "tile_vertical.bmp");
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1,
            this.nativeMdiView1});
            // 
            // WindowTSM
            // 
            this.WindowTSM.Caption = "&Window";
            this.WindowTSM.Glyph = ((System.Drawing.Image)(resources.GetObject("WindowTSM.Glyph")));
            this.WindowTSM.Id = 6;
            this.WindowTSM.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("WindowTSM.LargeGlyph")));
            this.WindowTSM.Name = "WindowTSM";
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.AnalPanel);
            this.panelContainer1.Controls.Add(this.optionPanel);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.ID = new System.Guid("3ce2c717-26f1-4aba-af95-6a47251e1c2f");
            this.panelContainer1.Location = new System.Drawing.Point(0, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(193, 200);
            this.panelContainer1.Size = new System.Drawing.Size(193, 586);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // SPEA2DView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1103, 586);
            this.Controls.Add(this.panelContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "SPEA2DView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPEA 2D Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SPEA2DView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.AnalPanel.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPEA2DTree)).EndInit();
            this.optionPanel.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nScanMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nScaleMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorMapStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlotStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelParam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nativeMdiView1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel AnalPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private System.Windows.Forms.Button bSelData;
        private DevComponents.AdvTree.AdvTree SPEA2DTree;
        private DevComponents.AdvTree.Node firstNode;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarCheckItem bUseTabbedMdi;
        private DevExpress.XtraBars.BarSubItem WindowTSM;
        private DevExpress.XtraBars.BarButtonItem bCascade;
        private DevExpress.XtraBars.BarButtonItem bTileV;
        private DevExpress.XtraBars.BarButtonItem bTileH;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Docking2010.Views.NativeMdi.NativeMdiView nativeMdiView1;
        private DevExpress.XtraBars.Docking.DockPanel optionPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelParam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbDataName;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnSaveImage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.ComboBoxEdit cbColorMapStyle;
        private DevExpress.XtraEditors.ComboBoxEdit cbPlotStyle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nScanMax;
        private System.Windows.Forms.NumericUpDown nScaleMin;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
    }
}
