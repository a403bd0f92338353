namespace ValteVio.ColorCalcClass {
    partial class ResultCIEDiagram {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            this.ColorGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.WDXY = new NationalInstruments.UI.XYCursor();
            this.LucusPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.ColorCIE1931 = new NationalInstruments.UI.XYCursor();
            this.ColorCIE1960 = new NationalInstruments.UI.XYCursor();
            this.ColorCIE1976 = new NationalInstruments.UI.XYCursor();
            ((System.ComponentModel.ISupportInitialize)(this.ColorGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WDXY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1931)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1960)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1976)).BeginInit();
            this.SuspendLayout();
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "node2";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            this.node3.Text = "node3";
            // 
            // ColorGraph
            // 
            this.ColorGraph.Caption = "CIE Chromaticity Diagram";
            this.ColorGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.ColorGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.ColorGraph.CaptionVisible = false;
            // 
            // 
            // 
            this.ColorGraph.Cursors.Add(this.WDXY);
            this.ColorGraph.Cursors.Add(this.ColorCIE1931);
            this.ColorGraph.Cursors.Add(this.ColorCIE1960);
            this.ColorGraph.Cursors.Add(this.ColorCIE1976);
            this.ColorGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColorGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorGraph.Location = new System.Drawing.Point(0, 0);
            this.ColorGraph.MaximumSize = new System.Drawing.Size(441, 447);
            this.ColorGraph.MinimumSize = new System.Drawing.Size(300, 300);
            this.ColorGraph.Name = "ColorGraph";
            this.ColorGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.ColorGraph.PlotAreaImage = global::ValteVio.Properties.Resources.CIE1931Diagram1;
            // 
            // 
            // 
            this.ColorGraph.Plots.Add(this.LucusPlot);
            this.ColorGraph.Size = new System.Drawing.Size(441, 447);
            this.ColorGraph.TabIndex = 3;
            // 
            // 
            // 
            this.ColorGraph.XAxes.Add(this.xAxis2);
            // 
            // 
            // 
            this.ColorGraph.YAxes.Add(this.yAxis2);
            // 
            // WDXY
            // 
            this.WDXY.Color = System.Drawing.Color.Black;
            this.WDXY.HorizontalCrosshairLength = 0F;
            this.WDXY.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.WDXY.LabelFont = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.WDXY.LabelVisible = true;
            this.WDXY.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'WDX=\'0.##");
            this.WDXY.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'WDY=\'0.##");
            this.WDXY.Plot = this.LucusPlot;
            this.WDXY.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.WDXY.SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
            this.WDXY.VerticalCrosshairLength = 0F;
            this.WDXY.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.WDXY.Visible = false;
            // 
            // LucusPlot
            // 
            this.LucusPlot.HistoryCapacity = 1;
            this.LucusPlot.LineColor = System.Drawing.Color.Red;
            this.LucusPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.LucusPlot.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.LucusPlot.XAxis = this.xAxis2;
            this.LucusPlot.YAxis = this.yAxis2;
            // 
            // xAxis2
            // 
            // 
            // 
            // 
            this.xAxis2.MajorDivisions.GridColor = System.Drawing.Color.Tan;
            this.xAxis2.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.xAxis2.MajorDivisions.GridVisible = true;
            this.xAxis2.Range = new NationalInstruments.UI.Range(0D, 0.8D);
            // 
            // yAxis2
            // 
            // 
            // 
            // 
            this.yAxis2.MajorDivisions.GridColor = System.Drawing.Color.Tan;
            this.yAxis2.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxis2.MajorDivisions.GridVisible = true;
            this.yAxis2.Range = new NationalInstruments.UI.Range(0D, 0.9D);
            // 
            // ColorCIE1931
            // 
            this.ColorCIE1931.Color = System.Drawing.Color.Black;
            this.ColorCIE1931.HorizontalCrosshairLength = 0F;
            this.ColorCIE1931.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.ColorCIE1931.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ColorCIE1931.LabelFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorCIE1931.LabelForeColor = System.Drawing.Color.LightGray;
            this.ColorCIE1931.LabelVisible = true;
            this.ColorCIE1931.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'CIEX=\'0.##");
            this.ColorCIE1931.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'CIEY=\'0.##");
            this.ColorCIE1931.Plot = this.LucusPlot;
            this.ColorCIE1931.PointSize = new System.Drawing.Size(10, 10);
            this.ColorCIE1931.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            this.ColorCIE1931.SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
            this.ColorCIE1931.VerticalCrosshairLength = 0F;
            this.ColorCIE1931.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            // 
            // ColorCIE1960
            // 
            this.ColorCIE1960.Color = System.Drawing.Color.Black;
            this.ColorCIE1960.HorizontalCrosshairLength = 0F;
            this.ColorCIE1960.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.ColorCIE1960.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(255)))));
            this.ColorCIE1960.LabelFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorCIE1960.LabelVisible = true;
            this.ColorCIE1960.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'CIEU=\'0.##");
            this.ColorCIE1960.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\'CIEV=\'0.##");
            this.ColorCIE1960.Plot = this.LucusPlot;
            this.ColorCIE1960.PointSize = new System.Drawing.Size(10, 10);
            this.ColorCIE1960.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            this.ColorCIE1960.SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
            this.ColorCIE1960.VerticalCrosshairLength = 0F;
            this.ColorCIE1960.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            // 
            // ColorCIE1976
            // 
            this.ColorCIE1976.Color = System.Drawing.Color.Black;
            this.ColorCIE1976.HorizontalCrosshairLength = 0F;
            this.ColorCIE1976.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.ColorCIE1976.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(0)))));
            this.ColorCIE1976.LabelVisible = true;
            this.ColorCIE1976.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\"CIEU\'=\"0.##");
            this.ColorCIE1976.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "\"CIEV\'=\"0.##");
            this.ColorCIE1976.Plot = this.LucusPlot;
            this.ColorCIE1976.PointSize = new System.Drawing.Size(10, 10);
            this.ColorCIE1976.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            this.ColorCIE1976.SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
            this.ColorCIE1976.VerticalCrosshairLength = 0F;
            this.ColorCIE1976.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            // 
            // ResultCIEDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ColorGraph);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ResultCIEDiagram";
            this.Size = new System.Drawing.Size(528, 573);
            ((System.ComponentModel.ISupportInitialize)(this.ColorGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WDXY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1931)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1960)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorCIE1976)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        public NationalInstruments.UI.WindowsForms.ScatterGraph ColorGraph;
        private NationalInstruments.UI.XYCursor WDXY;
        private NationalInstruments.UI.ScatterPlot LucusPlot;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis2;
        private NationalInstruments.UI.XYCursor ColorCIE1931;
        private NationalInstruments.UI.XYCursor ColorCIE1960;
        private NationalInstruments.UI.XYCursor ColorCIE1976;

    }
}
