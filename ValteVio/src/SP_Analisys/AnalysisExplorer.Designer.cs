namespace ValteVio.SP_Analisys
{
    partial class AnalysisExplorer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisExplorer));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("SP CONFIG", 0, 0);
            this.imageList_Config = new System.Windows.Forms.ImageList(this.components);
            this.CFGMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalCfgTree = new System.Windows.Forms.TreeView();
            this.imageList_Data = new System.Windows.Forms.ImageList(this.components);
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.DataSMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmuse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmunuse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmunuseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmexport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.TsCfgCreat = new DevExpress.XtraBars.BarButtonItem();
            this.TsCfgDelet = new DevExpress.XtraBars.BarButtonItem();
            this.TsRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.tsmAnalFolder = new DevExpress.XtraBars.BarButtonItem();
            this.TabCfgPage = new DevExpress.XtraTab.XtraTabPage();
            this.TabAnalExp = new DevExpress.XtraTab.XtraTabControl();
            this.TabDataSourcePage = new DevExpress.XtraTab.XtraTabPage();
            this.DataDevExTree = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.TabSnapShot = new DevExpress.XtraTab.XtraTabPage();
            this.SnapShotTree = new DevComponents.AdvTree.AdvTree();
            this.node2 = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bImport = new DevExpress.XtraBars.BarButtonItem();
            this.tsmFolder = new DevExpress.XtraBars.BarButtonItem();
            this.tsmDataSourcePath = new DevExpress.XtraBars.BarStaticItem();
            this.btnSetPath = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager3 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.SnapShotMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmSnapShotRename = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmSnapShotExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmSnapShotDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.CFGMenu.SuspendLayout();
            this.DataSMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.TabCfgPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabAnalExp)).BeginInit();
            this.TabAnalExp.SuspendLayout();
            this.TabDataSourcePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataDevExTree)).BeginInit();
            this.TabSnapShot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnapShotTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager3)).BeginInit();
            this.SnapShotMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_Config
            // 
            this.imageList_Config.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Config.ImageStream")));
            this.imageList_Config.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Config.Images.SetKeyName(0, "cog_add.png");
            this.imageList_Config.Images.SetKeyName(1, "AnalCfg.png");
            this.imageList_Config.Images.SetKeyName(2, "PCI.png");
            this.imageList_Config.Images.SetKeyName(3, "usbDevice.png");
            this.imageList_Config.Images.SetKeyName(4, "PCIDevice.png");
            this.imageList_Config.Images.SetKeyName(5, "barcode.png");
            this.imageList_Config.Images.SetKeyName(6, "range.png");
            this.imageList_Config.Images.SetKeyName(7, "pixel2.png");
            this.imageList_Config.Images.SetKeyName(8, "SP2.png");
            // 
            // CFGMenu
            // 
            this.CFGMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmProperties,
            this.toolStripSeparator1,
            this.TsmDelete});
            this.CFGMenu.Name = "DeviceMenu";
            this.CFGMenu.Size = new System.Drawing.Size(128, 54);
            // 
            // TsmProperties
            // 
            this.TsmProperties.Image = global::ValteVio.Properties.Resources.cog;
            this.TsmProperties.Name = "TsmProperties";
            this.TsmProperties.Size = new System.Drawing.Size(127, 22);
            this.TsmProperties.Text = "Properties";
            this.TsmProperties.Click += new System.EventHandler(this.TsmProperties_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
            // 
            // TsmDelete
            // 
            this.TsmDelete.Image = global::ValteVio.Properties.Resources.delete;
            this.TsmDelete.Name = "TsmDelete";
            this.TsmDelete.Size = new System.Drawing.Size(127, 22);
            this.TsmDelete.Text = "Delete";
            this.TsmDelete.Click += new System.EventHandler(this.TsmDelete_Click);
            // 
            // AnalCfgTree
            // 
            this.AnalCfgTree.BackColor = System.Drawing.Color.White;
            this.AnalCfgTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AnalCfgTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalCfgTree.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.AnalCfgTree.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AnalCfgTree.ImageIndex = 0;
            this.AnalCfgTree.ImageList = this.imageList_Config;
            this.AnalCfgTree.Indent = 25;
            this.AnalCfgTree.ItemHeight = 20;
            this.AnalCfgTree.Location = new System.Drawing.Point(0, 31);
            this.AnalCfgTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AnalCfgTree.Name = "AnalCfgTree";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "SP";
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "SP CONFIG";
            this.AnalCfgTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.AnalCfgTree.SelectedImageIndex = 0;
            this.AnalCfgTree.Size = new System.Drawing.Size(299, 412);
            this.AnalCfgTree.TabIndex = 0;
            this.AnalCfgTree.DoubleClick += new System.EventHandler(this.AnalCfgTree_DoubleClick);
            this.AnalCfgTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeviceTree_MouseDown);
            // 
            // imageList_Data
            // 
            this.imageList_Data.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Data.ImageStream")));
            this.imageList_Data.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Data.Images.SetKeyName(0, "database_table.png");
            this.imageList_Data.Images.SetKeyName(1, "usbDevice.png");
            this.imageList_Data.Images.SetKeyName(2, "barcode_24.png");
            this.imageList_Data.Images.SetKeyName(3, "datasource.png");
            this.imageList_Data.Images.SetKeyName(4, "database_use.png");
            this.imageList_Data.Images.SetKeyName(5, "Snapshot.png");
            this.imageList_Data.Images.SetKeyName(6, "snap.png");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 412);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(299, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 412);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Size = new System.Drawing.Size(299, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(299, 31);
            // 
            // DataSMenu
            // 
            this.DataSMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmuse,
            this.tsmunuse,
            this.tsmunuseAll,
            this.toolStripSeparator3,
            this.renameToolStripMenuItem,
            this.Tsmexport,
            this.toolStripSeparator2,
            this.deleteToolStripMenuItem});
            this.DataSMenu.Name = "DataSMenu";
            this.DataSMenu.Size = new System.Drawing.Size(157, 148);
            // 
            // tsmuse
            // 
            this.tsmuse.Image = ((System.Drawing.Image)(resources.GetObject("tsmuse.Image")));
            this.tsmuse.Name = "tsmuse";
            this.tsmuse.Size = new System.Drawing.Size(156, 22);
            this.tsmuse.Text = "Data load";
            this.tsmuse.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // tsmunuse
            // 
            this.tsmunuse.Image = ((System.Drawing.Image)(resources.GetObject("tsmunuse.Image")));
            this.tsmunuse.Name = "tsmunuse";
            this.tsmunuse.Size = new System.Drawing.Size(156, 22);
            this.tsmunuse.Text = "Data unload";
            this.tsmunuse.Click += new System.EventHandler(this.tsmunuse_Click);
            // 
            // tsmunuseAll
            // 
            this.tsmunuseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmunuseAll.Image")));
            this.tsmunuseAll.Name = "tsmunuseAll";
            this.tsmunuseAll.Size = new System.Drawing.Size(156, 22);
            this.tsmunuseAll.Text = "Data unload all";
            this.tsmunuseAll.Click += new System.EventHandler(this.tsmunuseAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(153, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameToolStripMenuItem.Image")));
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // Tsmexport
            // 
            this.Tsmexport.Image = ((System.Drawing.Image)(resources.GetObject("Tsmexport.Image")));
            this.Tsmexport.Name = "Tsmexport";
            this.Tsmexport.Size = new System.Drawing.Size(156, 22);
            this.Tsmexport.Text = "Export";
            this.Tsmexport.Click += new System.EventHandler(this.Tsmexport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.AutoScroll = true;
            this.ContentPanel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ContentPanel.Size = new System.Drawing.Size(231, 374);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.Filter = "*.spd";
            this.fileSystemWatcher1.IncludeSubdirectories = true;
            this.fileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.FileName;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            this.fileSystemWatcher1.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Deleted);
            this.fileSystemWatcher1.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher1_Renamed);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.TabCfgPage;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.TsCfgCreat,
            this.TsCfgDelet,
            this.TsRefresh,
            this.tsmAnalFolder});
            this.barManager1.MaxItemId = 4;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TsCfgCreat, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TsCfgDelet, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.TsRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsmAnalFolder)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // TsCfgCreat
            // 
            this.TsCfgCreat.Caption = "Create";
            this.TsCfgCreat.Glyph = global::ValteVio.Properties.Resources.add;
            this.TsCfgCreat.Id = 0;
            this.TsCfgCreat.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("TsCfgCreat.LargeGlyph")));
            this.TsCfgCreat.Name = "TsCfgCreat";
            this.TsCfgCreat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TsCfgCreat_Click);
            // 
            // TsCfgDelet
            // 
            this.TsCfgDelet.Caption = "Del";
            this.TsCfgDelet.Glyph = global::ValteVio.Properties.Resources.delete;
            this.TsCfgDelet.Id = 1;
            this.TsCfgDelet.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("TsCfgDelet.LargeGlyph")));
            this.TsCfgDelet.Name = "TsCfgDelet";
            this.TsCfgDelet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TsCfgDelet_Click);
            // 
            // TsRefresh
            // 
            this.TsRefresh.Caption = "Refresh";
            this.TsRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("TsRefresh.Glyph")));
            this.TsRefresh.Id = 2;
            this.TsRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("TsRefresh.LargeGlyph")));
            this.TsRefresh.Name = "TsRefresh";
            this.TsRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TsRefresh_Click);
            // 
            // tsmAnalFolder
            // 
            this.tsmAnalFolder.Caption = "barButtonItem2";
            this.tsmAnalFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("tsmAnalFolder.Glyph")));
            this.tsmAnalFolder.Id = 3;
            this.tsmAnalFolder.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsmAnalFolder.LargeGlyph")));
            this.tsmAnalFolder.Name = "tsmAnalFolder";
            this.tsmAnalFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsmAnalFolder_ItemClick);
            // 
            // TabCfgPage
            // 
            this.TabCfgPage.Controls.Add(this.AnalCfgTree);
            this.TabCfgPage.Controls.Add(this.barDockControlLeft);
            this.TabCfgPage.Controls.Add(this.barDockControlRight);
            this.TabCfgPage.Controls.Add(this.barDockControlBottom);
            this.TabCfgPage.Controls.Add(this.barDockControlTop);
            this.TabCfgPage.Name = "TabCfgPage";
            this.TabCfgPage.Size = new System.Drawing.Size(299, 443);
            this.TabCfgPage.Text = "Config";
            // 
            // TabAnalExp
            // 
            this.TabAnalExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabAnalExp.Images = this.imageList_Data;
            this.TabAnalExp.Location = new System.Drawing.Point(0, 0);
            this.TabAnalExp.Name = "TabAnalExp";
            this.TabAnalExp.SelectedTabPage = this.TabCfgPage;
            this.TabAnalExp.Size = new System.Drawing.Size(305, 472);
            this.TabAnalExp.TabIndex = 2;
            this.TabAnalExp.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabCfgPage,
            this.TabDataSourcePage,
            this.TabSnapShot});
            // 
            // TabDataSourcePage
            // 
            this.TabDataSourcePage.Controls.Add(this.DataDevExTree);
            this.TabDataSourcePage.Controls.Add(this.barDockControl3);
            this.TabDataSourcePage.Controls.Add(this.barDockControl4);
            this.TabDataSourcePage.Controls.Add(this.barDockControl2);
            this.TabDataSourcePage.Controls.Add(this.barDockControl1);
            this.TabDataSourcePage.Name = "TabDataSourcePage";
            this.TabDataSourcePage.Size = new System.Drawing.Size(299, 443);
            this.TabDataSourcePage.Text = "Data Source";
            // 
            // DataDevExTree
            // 
            this.DataDevExTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.DataDevExTree.AllowDrop = true;
            this.DataDevExTree.BackColor = System.Drawing.SystemColors.Window;
            this.DataDevExTree.BackgroundStyle.Class = "TreeBorderKey";
            this.DataDevExTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataDevExTree.CellEdit = true;
            this.DataDevExTree.ColumnsVisible = false;
            this.DataDevExTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataDevExTree.DragDropEnabled = false;
            this.DataDevExTree.DragDropNodeCopyEnabled = false;
            this.DataDevExTree.GridColumnLines = false;
            this.DataDevExTree.ImageList = this.imageList_Data;
            this.DataDevExTree.Location = new System.Drawing.Point(0, 62);
            this.DataDevExTree.MultiSelect = true;
            this.DataDevExTree.Name = "DataDevExTree";
            this.DataDevExTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.DataDevExTree.NodesConnector = this.nodeConnector1;
            this.DataDevExTree.NodeStyle = this.elementStyle1;
            this.DataDevExTree.PathSeparator = ";";
            this.DataDevExTree.SelectionPerCell = true;
            this.DataDevExTree.Size = new System.Drawing.Size(299, 381);
            this.DataDevExTree.Styles.Add(this.elementStyle1);
            this.DataDevExTree.TabIndex = 5;
            this.DataDevExTree.Text = "advTree1";
            this.DataDevExTree.BeforeCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.DataDevExTree_AfterCellEdit);
            this.DataDevExTree.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.DataDevExTree_AfterCellEdit);
            this.DataDevExTree.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.DataDevExTree_NodeMouseDown);
            this.DataDevExTree.DoubleClick += new System.EventHandler(this.DataDevExTree_DoubleClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.ImageIndex = 0;
            this.node1.Name = "node1";
            this.node1.Text = "Data Source";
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
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 62);
            this.barDockControl3.Size = new System.Drawing.Size(0, 381);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(299, 62);
            this.barDockControl4.Size = new System.Drawing.Size(0, 381);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 443);
            this.barDockControl2.Size = new System.Drawing.Size(299, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(299, 62);
            // 
            // TabSnapShot
            // 
            this.TabSnapShot.Controls.Add(this.SnapShotTree);
            this.TabSnapShot.Controls.Add(this.barDockControl7);
            this.TabSnapShot.Controls.Add(this.barDockControl8);
            this.TabSnapShot.Controls.Add(this.barDockControl6);
            this.TabSnapShot.Controls.Add(this.barDockControl5);
            this.TabSnapShot.Name = "TabSnapShot";
            this.TabSnapShot.Size = new System.Drawing.Size(299, 443);
            this.TabSnapShot.Text = "SnapShot";
            // 
            // SnapShotTree
            // 
            this.SnapShotTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SnapShotTree.AllowDrop = true;
            this.SnapShotTree.BackColor = System.Drawing.SystemColors.Window;
            this.SnapShotTree.BackgroundStyle.Class = "TreeBorderKey";
            this.SnapShotTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SnapShotTree.CellEdit = true;
            this.SnapShotTree.ColumnsVisible = false;
            this.SnapShotTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SnapShotTree.DragDropEnabled = false;
            this.SnapShotTree.DragDropNodeCopyEnabled = false;
            this.SnapShotTree.GridColumnLines = false;
            this.SnapShotTree.ImageList = this.imageList_Data;
            this.SnapShotTree.Location = new System.Drawing.Point(0, 39);
            this.SnapShotTree.MultiSelect = true;
            this.SnapShotTree.Name = "SnapShotTree";
            this.SnapShotTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2});
            this.SnapShotTree.NodesConnector = this.nodeConnector2;
            this.SnapShotTree.NodeStyle = this.elementStyle2;
            this.SnapShotTree.PathSeparator = ";";
            this.SnapShotTree.SelectionPerCell = true;
            this.SnapShotTree.Size = new System.Drawing.Size(299, 404);
            this.SnapShotTree.Styles.Add(this.elementStyle2);
            this.SnapShotTree.TabIndex = 7;
            this.SnapShotTree.Text = "advTree1";
            this.SnapShotTree.NodeMouseDown += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.SnapShotTree_NodeMouseDown);
            this.SnapShotTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SnapShotTree_MouseDown);
            // 
            // node2
            // 
            this.node2.Editable = false;
            this.node2.Expanded = true;
            this.node2.ImageIndex = 5;
            this.node2.Name = "node2";
            this.node2.Text = "SnapShot";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Class = "";
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl7.Location = new System.Drawing.Point(0, 39);
            this.barDockControl7.Size = new System.Drawing.Size(0, 404);
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl8.Location = new System.Drawing.Point(299, 39);
            this.barDockControl8.Size = new System.Drawing.Size(0, 404);
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl6.Location = new System.Drawing.Point(0, 443);
            this.barDockControl6.Size = new System.Drawing.Size(299, 0);
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl5.Location = new System.Drawing.Point(0, 0);
            this.barDockControl5.Size = new System.Drawing.Size(299, 39);
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TsCfgCreat, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TsCfgDelet, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.TsRefresh, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this.TabDataSourcePage;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bImport,
            this.tsmDataSourcePath,
            this.barStaticItem2,
            this.btnSetPath,
            this.barButtonItem2,
            this.tsmFolder});
            this.barManager2.MaxItemId = 6;
            // 
            // bar3
            // 
            this.bar3.BarName = "Menubar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.FloatLocation = new System.Drawing.Point(203, 258);
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bImport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsmFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.tsmDataSourcePath),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetPath)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Menubar";
            // 
            // bImport
            // 
            this.bImport.Caption = "Import Data";
            this.bImport.Glyph = ((System.Drawing.Image)(resources.GetObject("bImport.Glyph")));
            this.bImport.Id = 0;
            this.bImport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bImport.LargeGlyph")));
            this.bImport.Name = "bImport";
            this.bImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bImport_ItemClick);
            // 
            // tsmFolder
            // 
            this.tsmFolder.Caption = "barButtonItem3";
            this.tsmFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("tsmFolder.Glyph")));
            this.tsmFolder.Id = 5;
            this.tsmFolder.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("tsmFolder.LargeGlyph")));
            this.tsmFolder.Name = "tsmFolder";
            this.tsmFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tsmFolder_ItemClick);
            // 
            // tsmDataSourcePath
            // 
            this.tsmDataSourcePath.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.tsmDataSourcePath.Caption = "Data Source Path";
            this.tsmDataSourcePath.Id = 1;
            this.tsmDataSourcePath.Name = "tsmDataSourcePath";
            this.tsmDataSourcePath.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tsmDataSourcePath.Width = 200;
            // 
            // btnSetPath
            // 
            this.btnSetPath.Glyph = global::ValteVio.Properties.Resources.cog;
            this.btnSetPath.Id = 3;
            this.btnSetPath.Name = "btnSetPath";
            this.btnSetPath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetPath_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "barStaticItem2";
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 4;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barManager3
            // 
            this.barManager3.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar4});
            this.barManager3.DockControls.Add(this.barDockControl5);
            this.barManager3.DockControls.Add(this.barDockControl6);
            this.barManager3.DockControls.Add(this.barDockControl7);
            this.barManager3.DockControls.Add(this.barDockControl8);
            this.barManager3.Form = this.TabSnapShot;
            this.barManager3.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1});
            this.barManager3.MaxItemId = 1;
            // 
            // bar4
            // 
            this.bar4.BarName = "Tools";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.DisableClose = true;
            this.bar4.OptionsBar.DisableCustomization = true;
            this.bar4.OptionsBar.MultiLine = true;
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.Text = "Tools";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Clear SnapShot";
            this.barButtonItem1.Glyph = global::ValteVio.Properties.Resources.reset_24;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1_ItemClick);
            // 
            // SnapShotMenu
            // 
            this.SnapShotMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmSnapShotRename,
            this.TsmSnapShotExport,
            this.toolStripSeparator4,
            this.TsmSnapShotDelete});
            this.SnapShotMenu.Name = "SnapShotMenu";
            this.SnapShotMenu.Size = new System.Drawing.Size(118, 76);
            // 
            // TsmSnapShotRename
            // 
            this.TsmSnapShotRename.Image = ((System.Drawing.Image)(resources.GetObject("TsmSnapShotRename.Image")));
            this.TsmSnapShotRename.Name = "TsmSnapShotRename";
            this.TsmSnapShotRename.Size = new System.Drawing.Size(117, 22);
            this.TsmSnapShotRename.Text = "Rename";
            // 
            // TsmSnapShotExport
            // 
            this.TsmSnapShotExport.Image = ((System.Drawing.Image)(resources.GetObject("TsmSnapShotExport.Image")));
            this.TsmSnapShotExport.Name = "TsmSnapShotExport";
            this.TsmSnapShotExport.Size = new System.Drawing.Size(117, 22);
            this.TsmSnapShotExport.Text = "Export";
            this.TsmSnapShotExport.Click += new System.EventHandler(this.TsmSnapShotexport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(114, 6);
            // 
            // TsmSnapShotDelete
            // 
            this.TsmSnapShotDelete.Image = ((System.Drawing.Image)(resources.GetObject("TsmSnapShotDelete.Image")));
            this.TsmSnapShotDelete.Name = "TsmSnapShotDelete";
            this.TsmSnapShotDelete.Size = new System.Drawing.Size(117, 22);
            this.TsmSnapShotDelete.Text = "Delete";
            // 
            // AnalysisExplorer
            // 
            this.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TabAnalExp);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AnalysisExplorer";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(305, 473);
            this.CFGMenu.ResumeLayout(false);
            this.DataSMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.TabCfgPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabAnalExp)).EndInit();
            this.TabAnalExp.ResumeLayout(false);
            this.TabDataSourcePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataDevExTree)).EndInit();
            this.TabSnapShot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SnapShotTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager3)).EndInit();
            this.SnapShotMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList_Config;
        private System.Windows.Forms.ContextMenuStrip CFGMenu;
        private System.Windows.Forms.ToolStripMenuItem TsmProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TsmDelete;
        private System.Windows.Forms.ContextMenuStrip DataSMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmuse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        public System.Windows.Forms.TreeView AnalCfgTree;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.ToolStripMenuItem Tsmexport;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem TsCfgCreat;
        private DevExpress.XtraBars.BarButtonItem TsCfgDelet;
        private DevExpress.XtraBars.BarButtonItem TsRefresh;
        private DevExpress.XtraTab.XtraTabPage TabCfgPage;
        private DevExpress.XtraTab.XtraTabPage TabDataSourcePage;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        public DevExpress.XtraTab.XtraTabControl TabAnalExp;
        private System.Windows.Forms.ToolStripMenuItem tsmunuse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem bImport;
        private System.Windows.Forms.ToolStripMenuItem tsmunuseAll;
        private DevExpress.XtraTab.XtraTabPage TabSnapShot;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarManager barManager3;
        private DevExpress.XtraBars.Bar bar4;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        public System.Windows.Forms.ImageList imageList_Data;
        private DevComponents.AdvTree.AdvTree SnapShotTree;
        private System.Windows.Forms.ContextMenuStrip SnapShotMenu;
        private System.Windows.Forms.ToolStripMenuItem TsmSnapShotRename;
        private System.Windows.Forms.ToolStripMenuItem TsmSnapShotExport;
        private System.Windows.Forms.ToolStripMenuItem TsmSnapShotDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public DevComponents.AdvTree.AdvTree DataDevExTree;
        private DevExpress.XtraBars.BarStaticItem tsmDataSourcePath;
        private DevExpress.XtraBars.BarButtonItem btnSetPath;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem tsmAnalFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem tsmFolder;
    }
}
