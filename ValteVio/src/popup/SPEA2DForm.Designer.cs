namespace ValteVio.popup
{
    partial class SPEA2DForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPEA2DForm));
            this.axCWGraph3D1 = new AxCW3DGraphLib.AxCWGraph3D();
            this.intensityGraph1 = new NationalInstruments.UI.WindowsForms.IntensityGraph();
            this.colorScale1 = new NationalInstruments.UI.ColorScale();
            this.intensityPlot1 = new NationalInstruments.UI.IntensityPlot();
            this.intensityXAxis1 = new NationalInstruments.UI.IntensityXAxis();
            this.intensityYAxis1 = new NationalInstruments.UI.IntensityYAxis();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.SpatialGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xySimCursor = new NationalInstruments.UI.XYCursor();
            this.trendPlot = new NationalInstruments.UI.ScatterPlot();
            this.TrendxAxis = new NationalInstruments.UI.XAxis();
            this.TrendyAxis = new NationalInstruments.UI.YAxis();
            this.UserLegend = new System.Windows.Forms.Panel();
            this.stripbar = new System.Windows.Forms.ToolStrip();
            this.bSpatialDExport = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intensityGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpatialGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).BeginInit();
            this.stripbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // axCWGraph3D1
            // 
            this.axCWGraph3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCWGraph3D1.Location = new System.Drawing.Point(0, 0);
            this.axCWGraph3D1.Name = "axCWGraph3D1";
            this.axCWGraph3D1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCWGraph3D1.OcxState")));
            this.axCWGraph3D1.Size = new System.Drawing.Size(793, 344);
            this.axCWGraph3D1.TabIndex = 0;
            // 
            // intensityGraph1
            // 
            this.intensityGraph1.BackColor = System.Drawing.Color.Black;
            this.intensityGraph1.Border = NationalInstruments.UI.Border.None;
            this.intensityGraph1.CaptionBackColor = System.Drawing.Color.Transparent;
            this.intensityGraph1.ColorScales.AddRange(new NationalInstruments.UI.ColorScale[] {
            this.colorScale1});
            this.intensityGraph1.Dock = System.Windows.Forms.DockStyle.Right;
            this.intensityGraph1.Location = new System.Drawing.Point(793, 0);
            this.intensityGraph1.Name = "intensityGraph1";
            this.intensityGraph1.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.intensityGraph1.Plots.AddRange(new NationalInstruments.UI.IntensityPlot[] {
            this.intensityPlot1});
            this.intensityGraph1.Size = new System.Drawing.Size(87, 344);
            this.intensityGraph1.TabIndex = 1;
            this.intensityGraph1.XAxes.AddRange(new NationalInstruments.UI.IntensityXAxis[] {
            this.intensityXAxis1});
            this.intensityGraph1.YAxes.AddRange(new NationalInstruments.UI.IntensityYAxis[] {
            this.intensityYAxis1});
            // 
            // colorScale1
            // 
            this.colorScale1.ColorMap.AddRange(new NationalInstruments.UI.ColorMapEntry[] {
            new NationalInstruments.UI.ColorMapEntry(0D, System.Drawing.Color.Red)});
            this.colorScale1.MajorDivisions.LabelForeColor = System.Drawing.Color.White;
            this.colorScale1.MajorDivisions.TickColor = System.Drawing.Color.White;
            this.colorScale1.Position = NationalInstruments.UI.ColorScalePosition.Top;
            this.colorScale1.Range = new NationalInstruments.UI.Range(0D, 100D);
            // 
            // intensityPlot1
            // 
            this.intensityPlot1.ColorScale = this.colorScale1;
            this.intensityPlot1.Visible = false;
            this.intensityPlot1.XAxis = this.intensityXAxis1;
            this.intensityPlot1.YAxis = this.intensityYAxis1;
            // 
            // intensityXAxis1
            // 
            this.intensityXAxis1.Visible = false;
            // 
            // intensityYAxis1
            // 
            this.intensityYAxis1.Visible = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.axCWGraph3D1);
            this.splitContainerControl1.Panel1.Controls.Add(this.intensityGraph1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.SpatialGraph);
            this.splitContainerControl1.Panel2.Controls.Add(this.UserLegend);
            this.splitContainerControl1.Panel2.Controls.Add(this.stripbar);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(880, 671);
            this.splitContainerControl1.SplitterPosition = 344;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // SpatialGraph
            // 
            this.SpatialGraph.BackColor = System.Drawing.Color.Transparent;
            this.SpatialGraph.Border = NationalInstruments.UI.Border.None;
            this.SpatialGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xySimCursor});
            this.SpatialGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpatialGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)(((NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.DragCursor) 
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this.SpatialGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomXY;
            this.SpatialGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.SpatialGraph.Location = new System.Drawing.Point(0, 25);
            this.SpatialGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.SpatialGraph.Name = "SpatialGraph";
            this.SpatialGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.SpatialGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.SpatialGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.trendPlot});
            this.SpatialGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.SpatialGraph.Size = new System.Drawing.Size(880, 290);
            this.SpatialGraph.TabIndex = 1;
            this.SpatialGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.TrendxAxis});
            this.SpatialGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.TrendyAxis});
            this.SpatialGraph.ZoomAnimation = false;
            this.SpatialGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpatialGraph_MouseDoubleClick);
            // 
            // xySimCursor
            // 
            this.xySimCursor.Color = System.Drawing.Color.Crimson;
            this.xySimCursor.HorizontalCrosshairLength = 20F;
            this.xySimCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.Both;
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
            this.trendPlot.LineColor = System.Drawing.Color.MidnightBlue;
            this.trendPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.trendPlot.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
            this.trendPlot.ToolTipsEnabled = true;
            this.trendPlot.XAxis = this.TrendxAxis;
            this.trendPlot.YAxis = this.TrendyAxis;
            // 
            // TrendxAxis
            // 
            this.TrendxAxis.Caption = "Time";
            this.TrendxAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.TrendxAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "H\'h\':m\'m\':s\'s\'");
            this.TrendxAxis.Range = new NationalInstruments.UI.Range(0D, 180D);
            // 
            // TrendyAxis
            // 
            this.TrendyAxis.Caption = "Intensity(a.u.)";
            this.TrendyAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.TrendyAxis.MajorDivisions.GridVisible = true;
            // 
            // UserLegend
            // 
            this.UserLegend.BackColor = System.Drawing.Color.Transparent;
            this.UserLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UserLegend.Location = new System.Drawing.Point(0, 315);
            this.UserLegend.Name = "UserLegend";
            this.UserLegend.Size = new System.Drawing.Size(880, 7);
            this.UserLegend.TabIndex = 8;
            // 
            // stripbar
            // 
            this.stripbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSpatialDExport});
            this.stripbar.Location = new System.Drawing.Point(0, 0);
            this.stripbar.Name = "stripbar";
            this.stripbar.Size = new System.Drawing.Size(880, 25);
            this.stripbar.TabIndex = 9;
            this.stripbar.Text = "toolStrip1";
            // 
            // bSpatialDExport
            // 
            this.bSpatialDExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bSpatialDExport.Image = global::ValteVio.Properties.Resources.save;
            this.bSpatialDExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bSpatialDExport.Name = "bSpatialDExport";
            this.bSpatialDExport.Size = new System.Drawing.Size(23, 22);
            this.bSpatialDExport.Text = "toolStripButton1";
            this.bSpatialDExport.Click += new System.EventHandler(this.bSpatialDExport_Click);
            // 
            // SPEA2DForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(880, 671);
            this.Controls.Add(this.splitContainerControl1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SPEA2DForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "3D Graph";
            this.Enter += new System.EventHandler(this.SPEA2DForm_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intensityGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpatialGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xySimCursor)).EndInit();
            this.stripbar.ResumeLayout(false);
            this.stripbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Collections.Generic.List<ValteVio.popup.SPEA2DForm.PlotScale> m_PlotScale; // 3D그래프에서 Scale조정

        public ValteVio.popup.SPEA2DView m_parentForm;
        private int FormIndex; // 폼의 idex

        public NationalInstruments.UI.ScatterPlot[] SpatialPlot;         // Scatter 그래프에서 한 그룹안에서의 plot
        private DevExpress.XtraEditors.ColorPickEdit lColorPickEdit;     // Plot 선 색상변경
        public int selectedParam = 0;                                    // Selected param combobox index
        public CW3DGraphLib.CWPlot3DStyles m_Plotstyle = CW3DGraphLib.CWPlot3DStyles.cwAreaPlot;     // 3D graph plot style
        public CW3DGraphLib.CWColorMapStyles m_ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMMultiColor;  // 3D graph color map style
        private System.Collections.Generic.List<MDIMainFrm.LEGEND> LegendList;                       // 사용자 정의 Plot Legend List

        //ListViewEx
        ListViewEmbeddedControls.ListViewEx m_listViewEx = new ListViewEmbeddedControls.ListViewEx();   // 동적으로 Plot Legend를 생성하기위해 ListViewEx control 생성
        public AxCW3DGraphLib.AxCWGraph3D axCWGraph3D1;
        private NationalInstruments.UI.IntensityXAxis intensityXAxis1;
        private NationalInstruments.UI.IntensityYAxis intensityYAxis1;
        public NationalInstruments.UI.WindowsForms.IntensityGraph intensityGraph1;
        public NationalInstruments.UI.IntensityPlot intensityPlot1;
        public NationalInstruments.UI.ColorScale colorScale1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        public NationalInstruments.UI.WindowsForms.ScatterGraph SpatialGraph;
        public NationalInstruments.UI.XYCursor xySimCursor;
        public NationalInstruments.UI.ScatterPlot trendPlot;
        public NationalInstruments.UI.XAxis TrendxAxis;
        public NationalInstruments.UI.YAxis TrendyAxis;
        private System.Windows.Forms.Panel UserLegend;
        private System.Windows.Forms.ToolStrip stripbar;
        private System.Windows.Forms.ToolStripButton bSpatialDExport;
    }
}
