namespace ValteVio.SP_manager
{
    partial class NoiseAnalize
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoiseAnalize));
            this.scatterGraph1 = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.PlotData = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.PlotReadRMS = new NationalInstruments.UI.ScatterPlot();
            this.PlotSNR = new NationalInstruments.UI.ScatterPlot();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.Linear_progressBar = new System.Windows.Forms.ProgressBar();
            this.TestReadout = new DevComponents.DotNetBar.ButtonX();
            this.ReadNCnt = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.IntTime = new System.Windows.Forms.NumericUpDown();
            this.TestPhotoelectron = new DevComponents.DotNetBar.ButtonX();
            this.TestDarkNoise = new DevComponents.DotNetBar.ButtonX();
            this.legend1 = new NationalInstruments.UI.WindowsForms.Legend();
            this.legendData = new NationalInstruments.UI.LegendItem();
            this.legendReadout = new NationalInstruments.UI.LegendItem();
            this.legendSNR = new NationalInstruments.UI.LegendItem();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadNCnt)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend1)).BeginInit();
            this.SuspendLayout();
            // 
            // scatterGraph1
            // 
            this.scatterGraph1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.scatterGraph1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.scatterGraph1.Caption = "NOISE ANALIZE";
            this.scatterGraph1.CaptionBackColor = System.Drawing.SystemColors.ControlLight;
            this.scatterGraph1.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.scatterGraph1.CaptionForeColor = System.Drawing.Color.DimGray;
            this.scatterGraph1.Cursor = System.Windows.Forms.Cursors.Default;
            this.scatterGraph1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.scatterGraph1.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.scatterGraph1.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) 
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint) 
            | NationalInstruments.UI.GraphInteractionModes.PanX) 
            | NationalInstruments.UI.GraphInteractionModes.PanY) 
            | NationalInstruments.UI.GraphInteractionModes.DragCursor) 
            | NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption) 
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this.scatterGraph1.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomAroundPoint;
            this.scatterGraph1.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.scatterGraph1.Location = new System.Drawing.Point(0, -1);
            this.scatterGraph1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scatterGraph1.Name = "scatterGraph1";
            this.scatterGraph1.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.PlotData,
            this.PlotReadRMS,
            this.PlotSNR,
            this.scatterPlot1});
            this.scatterGraph1.SelectionColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.scatterGraph1.Size = new System.Drawing.Size(652, 415);
            this.scatterGraph1.TabIndex = 5;
            this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.scatterGraph1.ZoomAnimation = false;
            // 
            // PlotData
            // 
            this.PlotData.FillBase = NationalInstruments.UI.XYPlotFillBase.YValue;
            this.PlotData.HistoryCapacity = 1;
            this.PlotData.LineColor = System.Drawing.Color.Red;
            this.PlotData.PointColor = System.Drawing.Color.Gold;
            this.PlotData.PointSize = new System.Drawing.Size(10, 10);
            this.PlotData.XAxis = this.xAxis1;
            this.PlotData.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 2080D);
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity";
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            // 
            // PlotReadRMS
            // 
            this.PlotReadRMS.HistoryCapacity = 1;
            this.PlotReadRMS.LineColor = System.Drawing.Color.RoyalBlue;
            this.PlotReadRMS.ToolTipsEnabled = true;
            this.PlotReadRMS.XAxis = this.xAxis1;
            this.PlotReadRMS.YAxis = this.yAxis1;
            // 
            // PlotSNR
            // 
            this.PlotSNR.LineColor = System.Drawing.Color.DarkSeaGreen;
            this.PlotSNR.ToolTipsEnabled = true;
            this.PlotSNR.XAxis = this.xAxis1;
            this.PlotSNR.YAxis = this.yAxis1;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // Linear_progressBar
            // 
            this.Linear_progressBar.Location = new System.Drawing.Point(152, 202);
            this.Linear_progressBar.Name = "Linear_progressBar";
            this.Linear_progressBar.Size = new System.Drawing.Size(376, 15);
            this.Linear_progressBar.TabIndex = 9;
            // 
            // TestReadout
            // 
            this.TestReadout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TestReadout.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.TestReadout.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TestReadout.Location = new System.Drawing.Point(664, 100);
            this.TestReadout.Name = "TestReadout";
            this.TestReadout.Size = new System.Drawing.Size(204, 28);
            this.TestReadout.TabIndex = 7;
            this.TestReadout.Text = "Test Readout Noise";
            this.TestReadout.Click += new System.EventHandler(this.TestReadout_Click);
            // 
            // ReadNCnt
            // 
            this.ReadNCnt.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ReadNCnt.Location = new System.Drawing.Point(121, 20);
            this.ReadNCnt.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ReadNCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ReadNCnt.Name = "ReadNCnt";
            this.ReadNCnt.Size = new System.Drawing.Size(83, 23);
            this.ReadNCnt.TabIndex = 10;
            this.ReadNCnt.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.IntTime);
            this.groupBox1.Controls.Add(this.ReadNCnt);
            this.groupBox1.Location = new System.Drawing.Point(664, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 81);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(16, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Integration Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Read N Count";
            // 
            // IntTime
            // 
            this.IntTime.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.IntTime.Location = new System.Drawing.Point(121, 49);
            this.IntTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.IntTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.IntTime.Name = "IntTime";
            this.IntTime.Size = new System.Drawing.Size(83, 23);
            this.IntTime.TabIndex = 10;
            this.IntTime.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            // 
            // TestPhotoelectron
            // 
            this.TestPhotoelectron.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TestPhotoelectron.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.TestPhotoelectron.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TestPhotoelectron.Location = new System.Drawing.Point(664, 131);
            this.TestPhotoelectron.Name = "TestPhotoelectron";
            this.TestPhotoelectron.Size = new System.Drawing.Size(204, 28);
            this.TestPhotoelectron.TabIndex = 7;
            this.TestPhotoelectron.Text = "Test Photoelectron Noise";
            this.TestPhotoelectron.Click += new System.EventHandler(this.TestPhotoelectron_Click);
            // 
            // TestDarkNoise
            // 
            this.TestDarkNoise.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TestDarkNoise.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.TestDarkNoise.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TestDarkNoise.Location = new System.Drawing.Point(664, 163);
            this.TestDarkNoise.Name = "TestDarkNoise";
            this.TestDarkNoise.Size = new System.Drawing.Size(204, 28);
            this.TestDarkNoise.TabIndex = 7;
            this.TestDarkNoise.Text = "Test Dark Noise";
            // 
            // legend1
            // 
            this.legend1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.legend1.Items.AddRange(new NationalInstruments.UI.LegendItem[] {
            this.legendData,
            this.legendReadout,
            this.legendSNR});
            this.legend1.Location = new System.Drawing.Point(655, 324);
            this.legend1.Name = "legend1";
            this.legend1.Size = new System.Drawing.Size(132, 87);
            this.legend1.TabIndex = 12;
            // 
            // legendData
            // 
            this.legendData.Source = this.PlotData;
            this.legendData.Text = "Data";
            // 
            // legendReadout
            // 
            this.legendReadout.Source = this.PlotReadRMS;
            this.legendReadout.Text = "Readout Noise";
            // 
            // legendSNR
            // 
            this.legendSNR.Source = this.PlotSNR;
            this.legendSNR.Text = "SNR";
            // 
            // NoiseAnalize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 413);
            this.Controls.Add(this.legend1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Linear_progressBar);
            this.Controls.Add(this.TestDarkNoise);
            this.Controls.Add(this.TestPhotoelectron);
            this.Controls.Add(this.TestReadout);
            this.Controls.Add(this.scatterGraph1);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoiseAnalize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Noise Analize";
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadNCnt)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend1)).EndInit();
            this.ResumeLayout(false);

        }

        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph1;
        private NationalInstruments.UI.ScatterPlot PlotData;
        public NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.ScatterPlot PlotReadRMS;
        private System.Windows.Forms.ProgressBar Linear_progressBar;
        private DevComponents.DotNetBar.ButtonX TestReadout;
        private System.Windows.Forms.NumericUpDown ReadNCnt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown IntTime;
        private DevComponents.DotNetBar.ButtonX TestPhotoelectron;
        private DevComponents.DotNetBar.ButtonX TestDarkNoise;
        private NationalInstruments.UI.ScatterPlot PlotSNR;
        private NationalInstruments.UI.WindowsForms.Legend legend1;
        private NationalInstruments.UI.LegendItem legendData;
        private NationalInstruments.UI.LegendItem legendReadout;
        private NationalInstruments.UI.LegendItem legendSNR;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
    }
}
