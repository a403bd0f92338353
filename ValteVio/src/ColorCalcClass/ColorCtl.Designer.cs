namespace ValteVio.color {
    partial class ColorCtl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent() {
            this.ColorGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.ColorPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            ((System.ComponentModel.ISupportInitialize)(this.ColorGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // ColorGraph
            // 
            this.ColorGraph.Caption = "Color Spectrum";
            this.ColorGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.ColorGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.ColorGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColorGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ColorGraph.Location = new System.Drawing.Point(0, 0);
            this.ColorGraph.Name = "ColorGraph";
            this.ColorGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.ColorGraph.Plots.Add(this.ColorPlot);
            this.ColorGraph.Size = new System.Drawing.Size(528, 447);
            this.ColorGraph.TabIndex = 0;
            this.ColorGraph.XAxes.Add(this.xAxis1);
            this.ColorGraph.YAxes.Add(this.yAxis1);
            // 
            // ColorPlot
            // 
            this.ColorPlot.LineColor = System.Drawing.Color.Crimson;
            this.ColorPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.ColorPlot.XAxis = this.xAxis1;
            this.ColorPlot.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Wavelength(nm)";
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.Tan;
            this.xAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis1.Range = new NationalInstruments.UI.Range(380D, 780D);
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity(a.u.)";
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.Tan;
            this.yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxis1.MajorDivisions.GridVisible = true;
            // 
            // ColorCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ColorGraph);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "ColorCtl";
            this.Size = new System.Drawing.Size(528, 447);
            ((System.ComponentModel.ISupportInitialize)(this.ColorGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public NationalInstruments.UI.WindowsForms.ScatterGraph ColorGraph;
        private NationalInstruments.UI.ScatterPlot ColorPlot;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
    }
}
