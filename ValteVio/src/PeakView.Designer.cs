namespace ValteVio {
    
    
    public partial class PeakView {
        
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
        
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.SpectraGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.AnnPeak = new NationalInstruments.UI.XYPointAnnotation();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.StartCursor = new NationalInstruments.UI.XYCursor();
            this.DataPlot = new NationalInstruments.UI.ScatterPlot();
            this.EndCursor = new NationalInstruments.UI.XYCursor();
            this.CbPeakMethod = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.strPeakData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btFindPeak = new DevComponents.DotNetBar.ButtonX();
            this.btClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartCursor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndCursor)).BeginInit();
            this.SuspendLayout();
            // SpectraGraph
            this.SpectraGraph.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
            this.AnnPeak});
            this.SpectraGraph.BackColor = System.Drawing.Color.Transparent;
            this.SpectraGraph.Border = NationalInstruments.UI.Border.None;
            this.SpectraGraph.Caption = "PROJECT NAME";
            this.SpectraGraph.CaptionBackColor = System.Drawing.SystemColors.ControlLight;
            this.SpectraGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.SpectraGraph.CaptionVisible = false;
            this.SpectraGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpectraGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.StartCursor,
            this.EndCursor});
            this.SpectraGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SpectraGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.SpectraGraph.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) 
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint) 
            | NationalInstruments.UI.GraphInteractionModes.DragCursor)));
            this.SpectraGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.SpectraGraph.Location = new System.Drawing.Point(12, 8);
            this.SpectraGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SpectraGraph.MinimumSize = new System.Drawing.Size(200, 200);
            this.SpectraGraph.Name = "SpectraGraph";
            this.SpectraGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.SpectraGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.SpectraGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.DataPlot});
            this.SpectraGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.SpectraGraph.Size = new System.Drawing.Size(383, 307);
            this.SpectraGraph.TabIndex = 5;
            this.SpectraGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.SpectraGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.SpectraGraph.ZoomAnimation = false;
            this.SpectraGraph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.SpectraGraph_AfterMoveCursor);
            this.SpectraGraph.BeforeDrawCursor += new NationalInstruments.UI.BeforeDrawXYCursorEventHandler(this.SpectraGraph_BeforeDrawCursor);
            // AnnPeak
            this.AnnPeak.ArrowVisible = false;
            this.AnnPeak.Caption = "Peak";
            this.AnnPeak.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.None, 11F, -6F);
            this.AnnPeak.CaptionFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.AnnPeak.CaptionForeColor = System.Drawing.Color.MediumPurple;
            this.AnnPeak.ShapeFillColor = System.Drawing.Color.MediumPurple;
            this.AnnPeak.ShapeSize = new System.Drawing.Size(15, 15);
            this.AnnPeak.ToolTipMode = NationalInstruments.UI.AnnotationToolTipMode.Show;
            this.AnnPeak.XAxis = this.xAxis1;
            this.AnnPeak.XPosition = 204.8D;
            this.AnnPeak.YAxis = this.yAxis1;
            this.AnnPeak.YPosition = 58981.5D;
            // xAxis1
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 2048D);
            // yAxis1
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            // StartCursor
            this.StartCursor.Color = System.Drawing.Color.Orange;
            this.StartCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.StartCursor.LabelAlignment = NationalInstruments.UI.PointAlignment.TopCenter;
            this.StartCursor.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.StartCursor.LabelFont = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StartCursor.LabelForeColor = System.Drawing.Color.Black;
            this.StartCursor.LabelVisible = true;
            this.StartCursor.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "start 0.#nm");
            this.StartCursor.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "");
            this.StartCursor.Plot = this.DataPlot;
            this.StartCursor.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.StartCursor.Tag = "";
            this.StartCursor.XPosition = 400D;
            this.StartCursor.YPosition = 65535D;
            // DataPlot
            this.DataPlot.FillBase = NationalInstruments.UI.XYPlotFillBase.YAxisRange;
            this.DataPlot.HistoryCapacity = 1;
            this.DataPlot.LineColor = System.Drawing.Color.Crimson;
            this.DataPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.DataPlot.LineWidth = 0.5F;
            this.DataPlot.PointColor = System.Drawing.Color.Gold;
            this.DataPlot.PointSize = new System.Drawing.Size(10, 10);
            this.DataPlot.ToolTipsEnabled = true;
            this.DataPlot.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.DataPlot.ToolTipYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F1");
            this.DataPlot.XAxis = this.xAxis1;
            this.DataPlot.YAxis = this.yAxis1;
            // EndCursor
            this.EndCursor.Color = System.Drawing.Color.OliveDrab;
            this.EndCursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.EndCursor.LabelAlignment = NationalInstruments.UI.PointAlignment.TopCenter;
            this.EndCursor.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.EndCursor.LabelFont = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.EndCursor.LabelForeColor = System.Drawing.Color.Black;
            this.EndCursor.LabelVisible = true;
            this.EndCursor.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "End 0.#nm");
            this.EndCursor.Plot = this.DataPlot;
            this.EndCursor.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            // CbPeakMethod
            this.CbPeakMethod.DisplayMember = "Text";
            this.CbPeakMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CbPeakMethod.FormattingEnabled = true;
            this.CbPeakMethod.ItemHeight = 17;
            this.CbPeakMethod.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.CbPeakMethod.Location = new System.Drawing.Point(385, 21);
            this.CbPeakMethod.Name = "CbPeakMethod";
            this.CbPeakMethod.Size = new System.Drawing.Size(189, 23);
            this.CbPeakMethod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.CbPeakMethod.TabIndex = 6;
            // comboItem1
            this.comboItem1.Text = "Maximum";
            // comboItem2
            this.comboItem2.Text = "Centroid";
            // comboItem3
            this.comboItem3.Text = "Center";
            // strPeakData
            this.strPeakData.Border.Class = "TextBoxBorder";
            this.strPeakData.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.strPeakData.Location = new System.Drawing.Point(385, 86);
            this.strPeakData.Multiline = true;
            this.strPeakData.Name = "strPeakData";
            this.strPeakData.Size = new System.Drawing.Size(189, 168);
            this.strPeakData.TabIndex = 7;
            // btFindPeak
            this.btFindPeak.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btFindPeak.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btFindPeak.Location = new System.Drawing.Point(385, 50);
            this.btFindPeak.Name = "btFindPeak";
            this.btFindPeak.Size = new System.Drawing.Size(189, 30);
            this.btFindPeak.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btFindPeak.TabIndex = 8;
            this.btFindPeak.Text = "Find Peak";
            this.btFindPeak.Click += new System.EventHandler(this.btFindPeak_Click);
            // btClose
            this.btClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btClose.Location = new System.Drawing.Point(385, 258);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(189, 30);
            this.btClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btClose.TabIndex = 9;
            this.btClose.Text = "Close";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // PeakView
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(586, 322);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btFindPeak);
            this.Controls.Add(this.strPeakData);
            this.Controls.Add(this.CbPeakMethod);
            this.Controls.Add(this.SpectraGraph);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PeakView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PeakView";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PeakView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.SpectraGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartCursor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndCursor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public NationalInstruments.UI.WindowsForms.ScatterGraph SpectraGraph;
        public NationalInstruments.UI.XYCursor StartCursor;
        public NationalInstruments.UI.ScatterPlot DataPlot;
        public NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYCursor EndCursor;
        private NationalInstruments.UI.XYPointAnnotation AnnPeak;
        private DevComponents.DotNetBar.Controls.ComboBoxEx CbPeakMethod;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.Controls.TextBoxX strPeakData;
        private DevComponents.DotNetBar.ButtonX btFindPeak;
        private DevComponents.DotNetBar.ButtonX btClose;
    }
}
