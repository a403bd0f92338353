namespace ValteVio.popup
{
    partial class DetailGraph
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailGraph));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.AnalParamList = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.WLlistview = new System.Windows.Forms.ListView();
            this.HdWLName = new System.Windows.Forms.ColumnHeader();
            this.HdWLDescription = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.TrendGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.TrendPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.TrendSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripTrendReset = new System.Windows.Forms.ToolStripButton();
            this.TrendClipcopy = new System.Windows.Forms.ToolStripButton();
            this.UserLegend = new System.Windows.Forms.Panel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.DataListView = new System.Windows.Forms.ListView();
            this.NameHeader = new System.Windows.Forms.ColumnHeader();
            this.ColorHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList_Data = new System.Windows.Forms.ImageList(this.components);
            this.DataSMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmuse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmunuse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmunuseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmexport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnalParamList)).BeginInit();
            this.AnalParamList.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).BeginInit();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.DataSMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.AnalParamList);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1083, 506);
            this.splitContainerControl1.SplitterPosition = 208;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // AnalParamList
            // 
            this.AnalParamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalParamList.Location = new System.Drawing.Point(0, 0);
            this.AnalParamList.Name = "AnalParamList";
            this.AnalParamList.SelectedTabPage = this.xtraTabPage1;
            this.AnalParamList.Size = new System.Drawing.Size(208, 506);
            this.AnalParamList.TabIndex = 7;
            this.AnalParamList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.WLlistview);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(202, 477);
            this.xtraTabPage1.Text = "Parameter";
            // 
            // WLlistview
            // 
            this.WLlistview.BackColor = System.Drawing.SystemColors.Window;
            this.WLlistview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HdWLName,
            this.HdWLDescription});
            this.WLlistview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WLlistview.FullRowSelect = true;
            this.WLlistview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.WLlistview.HideSelection = false;
            this.WLlistview.Location = new System.Drawing.Point(0, 0);
            this.WLlistview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WLlistview.MultiSelect = false;
            this.WLlistview.Name = "WLlistview";
            this.WLlistview.Size = new System.Drawing.Size(202, 477);
            this.WLlistview.SmallImageList = this.imageList;
            this.WLlistview.TabIndex = 8;
            this.WLlistview.UseCompatibleStateImageBehavior = false;
            this.WLlistview.View = System.Windows.Forms.View.Details;
            this.WLlistview.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.WLlistview_ItemSelectionChanged);
            // 
            // HdWLName
            // 
            this.HdWLName.Text = "Name";
            this.HdWLName.Width = 100;
            // 
            // HdWLDescription
            // 
            this.HdWLDescription.Text = "Description";
            this.HdWLDescription.Width = 300;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "WL.png");
            this.imageList.Images.SetKeyName(1, "equations.png");
            this.imageList.Images.SetKeyName(2, "GenEq_add.png");
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.splitContainerControl2.Panel1.Controls.Add(this.TrendGraph);
            this.splitContainerControl2.Panel1.Controls.Add(this.toolStrip3);
            this.splitContainerControl2.Panel1.Controls.Add(this.UserLegend);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(870, 506);
            this.splitContainerControl2.SplitterPosition = 678;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // TrendGraph
            // 
            this.TrendGraph.Border = NationalInstruments.UI.Border.None;
            this.TrendGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrendGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)(((NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint 
            | NationalInstruments.UI.GraphInteractionModes.DragCursor) 
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this.TrendGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomXY;
            this.TrendGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.TrendGraph.Location = new System.Drawing.Point(0, 25);
            this.TrendGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TrendGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.TrendGraph.Name = "TrendGraph";
            this.TrendGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.TrendGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.TrendGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.TrendPlot});
            this.TrendGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.TrendGraph.Size = new System.Drawing.Size(674, 437);
            this.TrendGraph.TabIndex = 0;
            this.TrendGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.TrendGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.TrendGraph.ZoomAnimation = false;
            this.TrendGraph.XAxisRangeChanged += new NationalInstruments.UI.XAxisEventHandler(this.TrendGraph_XAxisRangeChanged);
            // 
            // TrendPlot
            // 
            this.TrendPlot.CanScaleYAxis = true;
            this.TrendPlot.XAxis = this.xAxis1;
            this.TrendPlot.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Time(sec)";
            this.xAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "H\'h\':m\'m\':s\'s\'");
            this.xAxis1.MinimumHeight = 50;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity(a.u.)";
            this.yAxis1.CaptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.Interval = 1D;
            this.yAxis1.MajorDivisions.LabelBackColor = System.Drawing.Color.Transparent;
            this.yAxis1.MinorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.yAxis1.MinorDivisions.Interval = 0.0001D;
            this.yAxis1.MinorDivisions.TickLength = 2F;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleVisibleExact;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TrendSave,
            this.toolStripTrendReset,
            this.TrendClipcopy});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(674, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // TrendSave
            // 
            this.TrendSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TrendSave.Image = ((System.Drawing.Image)(resources.GetObject("TrendSave.Image")));
            this.TrendSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TrendSave.Name = "TrendSave";
            this.TrendSave.Size = new System.Drawing.Size(23, 22);
            this.TrendSave.Text = "toolStripButton1";
            this.TrendSave.Click += new System.EventHandler(this.TrendSave_Click);
            // 
            // toolStripTrendReset
            // 
            this.toolStripTrendReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripTrendReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripTrendReset.Image")));
            this.toolStripTrendReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripTrendReset.Name = "toolStripTrendReset";
            this.toolStripTrendReset.Size = new System.Drawing.Size(23, 22);
            this.toolStripTrendReset.Text = "Reset";
            this.toolStripTrendReset.Click += new System.EventHandler(this.toolStripTrendReset_Click);
            // 
            // TrendClipcopy
            // 
            this.TrendClipcopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TrendClipcopy.Image = ((System.Drawing.Image)(resources.GetObject("TrendClipcopy.Image")));
            this.TrendClipcopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TrendClipcopy.Name = "TrendClipcopy";
            this.TrendClipcopy.Size = new System.Drawing.Size(23, 22);
            this.TrendClipcopy.Text = "toolStripButton2";
            this.TrendClipcopy.Click += new System.EventHandler(this.TrendClipcopy_Click);
            // 
            // UserLegend
            // 
            this.UserLegend.BackColor = System.Drawing.Color.Transparent;
            this.UserLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UserLegend.Location = new System.Drawing.Point(0, 462);
            this.UserLegend.Name = "UserLegend";
            this.UserLegend.Size = new System.Drawing.Size(674, 40);
            this.UserLegend.TabIndex = 7;
            this.UserLegend.Visible = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(187, 506);
            this.xtraTabControl1.TabIndex = 8;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.DataListView);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(181, 477);
            this.xtraTabPage2.Text = "File";
            // 
            // DataListView
            // 
            this.DataListView.CheckBoxes = true;
            this.DataListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameHeader,
            this.ColorHeader});
            this.DataListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataListView.HideSelection = false;
            this.DataListView.Location = new System.Drawing.Point(0, 0);
            this.DataListView.Name = "DataListView";
            this.DataListView.Size = new System.Drawing.Size(181, 477);
            this.DataListView.TabIndex = 1;
            this.DataListView.UseCompatibleStateImageBehavior = false;
            this.DataListView.View = System.Windows.Forms.View.Details;
            this.DataListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.DataListView_ItemChecked);
            // 
            // NameHeader
            // 
            this.NameHeader.Text = "Name";
            this.NameHeader.Width = 137;
            // 
            // ColorHeader
            // 
            this.ColorHeader.Text = "Color";
            this.ColorHeader.Width = 80;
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
            // 
            // tsmunuse
            // 
            this.tsmunuse.Image = ((System.Drawing.Image)(resources.GetObject("tsmunuse.Image")));
            this.tsmunuse.Name = "tsmunuse";
            this.tsmunuse.Size = new System.Drawing.Size(156, 22);
            this.tsmunuse.Text = "Data unload";
            // 
            // tsmunuseAll
            // 
            this.tsmunuseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmunuseAll.Image")));
            this.tsmunuseAll.Name = "tsmunuseAll";
            this.tsmunuseAll.Size = new System.Drawing.Size(156, 22);
            this.tsmunuseAll.Text = "Data unload all";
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
            // 
            // Tsmexport
            // 
            this.Tsmexport.Image = ((System.Drawing.Image)(resources.GetObject("Tsmexport.Image")));
            this.Tsmexport.Name = "Tsmexport";
            this.Tsmexport.Size = new System.Drawing.Size(156, 22);
            this.Tsmexport.Text = "Export";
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
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // DetailGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1083, 506);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "DetailGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parallel Trend Graph";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AnalParamList)).EndInit();
            this.AnalParamList.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrendGraph)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.DataSMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.ContextMenuStrip DataSMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmuse;
        private System.Windows.Forms.ToolStripMenuItem tsmunuse;
        private System.Windows.Forms.ToolStripMenuItem tsmunuseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Tsmexport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        public System.Windows.Forms.ImageList imageList_Data;
        private DevExpress.XtraTab.XtraTabControl AnalParamList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.ListView WLlistview;
        private System.Windows.Forms.ColumnHeader HdWLName;
        private System.Windows.Forms.ColumnHeader HdWLDescription;
        private System.Windows.Forms.ListView DataListView;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.Panel UserLegend;
        private System.Windows.Forms.ColumnHeader NameHeader;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private NationalInstruments.UI.WindowsForms.ScatterGraph TrendGraph;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.ColumnHeader ColorHeader;
        private System.Windows.Forms.ToolStrip toolStrip3;
        public System.Windows.Forms.ToolStripButton toolStripTrendReset;
        private NationalInstruments.UI.ScatterPlot TrendPlot;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton TrendSave;
        private System.Windows.Forms.ToolStripButton TrendClipcopy;
    }
}
