namespace ValteVio.popup
{
    partial class AdvancedDetail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedDetail));
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockAdvancedList = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.AdvacedList = new DevComponents.AdvTree.AdvTree();
            this.node_AdvancedList = new DevComponents.AdvTree.Node();
            this.imglistTreeView = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.dockResult = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.listResult = new System.Windows.Forms.ListView();
            this.ResultColor = new System.Windows.Forms.ColumnHeader();
            this.ResultName = new System.Windows.Forms.ColumnHeader();
            this.ResultValue = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.UserLegend = new System.Windows.Forms.Panel();
            this.ModelGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.scatterPlot2 = new NationalInstruments.UI.ScatterPlot();
            this.ResultGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot3 = new NationalInstruments.UI.ScatterPlot();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockAdvancedList.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AdvacedList)).BeginInit();
            this.dockResult.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGraph)).BeginInit();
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
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dockAdvancedList);
            this.panelContainer1.Controls.Add(this.dockResult);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.ID = new System.Guid("d2e05d46-51ce-48ac-89f4-46c5733007e5");
            this.panelContainer1.Location = new System.Drawing.Point(0, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(242, 200);
            this.panelContainer1.Size = new System.Drawing.Size(242, 732);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dockAdvancedList
            // 
            this.dockAdvancedList.Controls.Add(this.dockPanel1_Container);
            this.dockAdvancedList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockAdvancedList.ID = new System.Guid("d63c818c-6913-4393-926a-dedd10972e32");
            this.dockAdvancedList.Location = new System.Drawing.Point(0, 0);
            this.dockAdvancedList.Name = "dockAdvancedList";
            this.dockAdvancedList.OriginalSize = new System.Drawing.Size(214, 329);
            this.dockAdvancedList.Size = new System.Drawing.Size(242, 405);
            this.dockAdvancedList.Text = "Advanced List";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.AdvacedList);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(234, 378);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // AdvacedList
            // 
            this.AdvacedList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.AdvacedList.AllowDrop = true;
            this.AdvacedList.BackColor = System.Drawing.SystemColors.Window;
            this.AdvacedList.BackgroundStyle.Class = "TreeBorderKey";
            this.AdvacedList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AdvacedList.ColumnsVisible = false;
            this.AdvacedList.DisplayRootNode = this.node_AdvancedList;
            this.AdvacedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvacedList.DragDropEnabled = false;
            this.AdvacedList.DragDropNodeCopyEnabled = false;
            this.AdvacedList.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.AdvacedList.GridColumnLines = false;
            this.AdvacedList.HotTracking = true;
            this.AdvacedList.ImageList = this.imglistTreeView;
            this.AdvacedList.Location = new System.Drawing.Point(0, 0);
            this.AdvacedList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AdvacedList.Name = "AdvacedList";
            this.AdvacedList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node_AdvancedList});
            this.AdvacedList.NodesConnector = this.nodeConnector1;
            this.AdvacedList.NodeStyle = this.elementStyle1;
            this.AdvacedList.PathSeparator = ";";
            this.AdvacedList.Size = new System.Drawing.Size(234, 378);
            this.AdvacedList.Styles.Add(this.elementStyle1);
            this.AdvacedList.TabIndex = 3;
            this.AdvacedList.Text = "advTree1";
            this.AdvacedList.SelectedIndexChanged += new System.EventHandler(this.AdvacedList_SelectedIndexChanged);
            // 
            // node_AdvancedList
            // 
            this.node_AdvancedList.Expanded = true;
            this.node_AdvancedList.ImageIndex = 4;
            this.node_AdvancedList.Name = "node_AdvancedList";
            this.node_AdvancedList.Selectable = false;
            this.node_AdvancedList.Text = "<b>Advanced List</b>";
            // 
            // imglistTreeView
            // 
            this.imglistTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistTreeView.ImageStream")));
            this.imglistTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistTreeView.Images.SetKeyName(0, "gasT_16.png");
            this.imglistTreeView.Images.SetKeyName(1, "gasT_24.png");
            this.imglistTreeView.Images.SetKeyName(2, "electronT_16.png");
            this.imglistTreeView.Images.SetKeyName(3, "electronT_24.png");
            this.imglistTreeView.Images.SetKeyName(4, "Advanced_16.png");
            this.imglistTreeView.Images.SetKeyName(5, "Advanced_24.png");
            this.imglistTreeView.Images.SetKeyName(6, "Advanced_32.png");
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
            // dockResult
            // 
            this.dockResult.Controls.Add(this.dockPanel2_Container);
            this.dockResult.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockResult.ID = new System.Guid("8b4be31c-4eac-491e-97e1-6b68299a5826");
            this.dockResult.Location = new System.Drawing.Point(0, 405);
            this.dockResult.Name = "dockResult";
            this.dockResult.OriginalSize = new System.Drawing.Size(214, 265);
            this.dockResult.Size = new System.Drawing.Size(242, 327);
            this.dockResult.Text = "Result";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.listResult);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(234, 300);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // listResult
            // 
            this.listResult.CheckBoxes = true;
            this.listResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ResultColor,
            this.ResultName,
            this.ResultValue});
            this.listResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listResult.GridLines = true;
            this.listResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listResult.HideSelection = false;
            this.listResult.Location = new System.Drawing.Point(0, 0);
            this.listResult.Name = "listResult";
            this.listResult.Size = new System.Drawing.Size(234, 300);
            this.listResult.TabIndex = 0;
            this.listResult.UseCompatibleStateImageBehavior = false;
            this.listResult.View = System.Windows.Forms.View.Details;
            this.listResult.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listResult_ItemChecked);
            // 
            // ResultColor
            // 
            this.ResultColor.Tag = "C";
            this.ResultColor.Text = "C";
            this.ResultColor.Width = 40;
            // 
            // ResultName
            // 
            this.ResultName.Tag = "Name";
            this.ResultName.Text = "Name";
            this.ResultName.Width = 100;
            // 
            // ResultValue
            // 
            this.ResultValue.Tag = "Value";
            this.ResultValue.Text = "Value";
            this.ResultValue.Width = 90;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(242, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.UserLegend);
            this.splitContainer1.Panel1.Controls.Add(this.ModelGraph);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ResultGraph);
            this.splitContainer1.Size = new System.Drawing.Size(934, 732);
            this.splitContainer1.SplitterDistance = 438;
            this.splitContainer1.TabIndex = 1;
            // 
            // UserLegend
            // 
            this.UserLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UserLegend.Location = new System.Drawing.Point(0, 409);
            this.UserLegend.Name = "UserLegend";
            this.UserLegend.Size = new System.Drawing.Size(934, 30);
            this.UserLegend.TabIndex = 5;
            // 
            // ModelGraph
            // 
            this.ModelGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModelGraph.BackColor = System.Drawing.Color.Transparent;
            this.ModelGraph.Border = NationalInstruments.UI.Border.None;
            this.ModelGraph.Caption = "PROJECT NAME";
            this.ModelGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.ModelGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ModelGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.ModelGraph.CaptionVisible = false;
            this.ModelGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ModelGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.ModelGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) 
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint) 
            | NationalInstruments.UI.GraphInteractionModes.DragCursor)));
            this.ModelGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomXY;
            this.ModelGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.ModelGraph.Location = new System.Drawing.Point(0, 0);
            this.ModelGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ModelGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.ModelGraph.Name = "SpectraGraph";
            this.ModelGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.ModelGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.ModelGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1,
            this.scatterPlot2});
            this.ModelGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.ModelGraph.Size = new System.Drawing.Size(934, 414);
            this.ModelGraph.TabIndex = 4;
            this.ModelGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.ModelGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.ModelGraph.ZoomAnimation = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.CanScaleYAxis = true;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Wavelength(nm)";
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F2");
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 2048D);
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Normalization";
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("E4");
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.Interval = 1D;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.yAxis1.MajorDivisions.TickColor = System.Drawing.Color.DarkGray;
            this.yAxis1.MinorDivisions.Interval = 0.0001D;
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            // 
            // scatterPlot2
            // 
            this.scatterPlot2.CanScaleYAxis = true;
            this.scatterPlot2.XAxis = this.xAxis1;
            this.scatterPlot2.YAxis = this.yAxis1;
            // 
            // ResultGraph
            // 
            this.ResultGraph.BackColor = System.Drawing.Color.Transparent;
            this.ResultGraph.Border = NationalInstruments.UI.Border.None;
            this.ResultGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)(((NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor) 
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this.ResultGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomXY;
            this.ResultGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.ResultGraph.Location = new System.Drawing.Point(0, 0);
            this.ResultGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.ResultGraph.Name = "ResultGraph";
            this.ResultGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.ResultGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.ResultGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot3});
            this.ResultGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.ResultGraph.Size = new System.Drawing.Size(934, 290);
            this.ResultGraph.TabIndex = 0;
            this.ResultGraph.ZoomAnimation = false;
            // 
            // scatterPlot3
            // 
            this.scatterPlot3.CanScaleYAxis = true;
            // 
            // AdvancedDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1176, 732);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedDetail";
            this.Text = "Advanced Detail";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockAdvancedList.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AdvacedList)).EndInit();
            this.dockResult.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockAdvancedList;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockResult;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listResult;
        private NationalInstruments.UI.WindowsForms.ScatterGraph ModelGraph;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private System.Windows.Forms.Panel UserLegend;
        public DevComponents.AdvTree.AdvTree AdvacedList;
        private DevComponents.AdvTree.Node node_AdvancedList;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ImageList imglistTreeView;
        private System.Windows.Forms.ColumnHeader ResultName;
        private System.Windows.Forms.ColumnHeader ResultColor;
        private System.Windows.Forms.ColumnHeader ResultValue;
        private NationalInstruments.UI.WindowsForms.ScatterGraph ResultGraph;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
    }
}
