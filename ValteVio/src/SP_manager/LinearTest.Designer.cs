namespace ValteVio.SP_manager {
    partial class LinearTest {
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearTest));
            this.scatterGraph1 = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.darkPlot = new NationalInstruments.UI.ScatterPlot();
            this.SqIntTimeTable = new System.Windows.Forms.DataGridView();
            this.TestStart = new DevComponents.DotNetBar.ButtonX();
            this.intAdd = new DevComponents.DotNetBar.ButtonX();
            this.intDel = new DevComponents.DotNetBar.ButtonX();
            this.Linear_progressBar = new System.Windows.Forms.ProgressBar();
            this.DarkCnt = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.checkSave = new System.Windows.Forms.CheckBox();
            this.checkDark = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SqIntTimeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DarkCnt)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // scatterGraph1
            // 
            this.scatterGraph1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.scatterGraph1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.scatterGraph1.Caption = "LINEAR TEST";
            this.scatterGraph1.CaptionBackColor = System.Drawing.SystemColors.ControlLight;
            this.scatterGraph1.CaptionFont = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.scatterGraph1.CaptionForeColor = System.Drawing.Color.DimGray;
            this.scatterGraph1.Cursor = System.Windows.Forms.Cursors.Default;
            this.scatterGraph1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.scatterGraph1.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.scatterGraph1.InteractionMode = NationalInstruments.UI.GraphInteractionModes.AllInteractions;
            this.scatterGraph1.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.scatterGraph1.Location = new System.Drawing.Point(0, -1);
            this.scatterGraph1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scatterGraph1.Name = "scatterGraph1";
            this.scatterGraph1.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1,
            this.darkPlot});
            this.scatterGraph1.SelectionColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.scatterGraph1.Size = new System.Drawing.Size(652, 415);
            this.scatterGraph1.TabIndex = 5;
            this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.scatterGraph1.ZoomAnimation = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.FillBase = NationalInstruments.UI.XYPlotFillBase.YAxisBase;
            this.scatterPlot1.HistoryCapacity = 1;
            this.scatterPlot1.LineColor = System.Drawing.Color.BurlyWood;
            this.scatterPlot1.PointColor = System.Drawing.Color.Gold;
            this.scatterPlot1.PointSize = new System.Drawing.Size(10, 10);
            this.scatterPlot1.ToolTipsEnabled = true;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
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
            // darkPlot
            // 
            this.darkPlot.LineColor = System.Drawing.Color.Black;
            this.darkPlot.XAxis = this.xAxis1;
            this.darkPlot.YAxis = this.yAxis1;
            // 
            // SqIntTimeTable
            // 
            this.SqIntTimeTable.AllowUserToResizeColumns = false;
            this.SqIntTimeTable.AllowUserToResizeRows = false;
            this.SqIntTimeTable.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.SqIntTimeTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SqIntTimeTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SqIntTimeTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.SqIntTimeTable.Location = new System.Drawing.Point(11, 22);
            this.SqIntTimeTable.Name = "SqIntTimeTable";
            this.SqIntTimeTable.RowHeadersVisible = false;
            this.SqIntTimeTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SqIntTimeTable.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.SqIntTimeTable.RowTemplate.Height = 23;
            this.SqIntTimeTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SqIntTimeTable.ShowCellErrors = false;
            this.SqIntTimeTable.Size = new System.Drawing.Size(182, 329);
            this.SqIntTimeTable.TabIndex = 6;
            this.SqIntTimeTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.SqIntTimeTable_DataError);
            // 
            // TestStart
            // 
            this.TestStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TestStart.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.TestStart.Font = new System.Drawing.Font("맑은 고딕", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TestStart.Location = new System.Drawing.Point(868, 353);
            this.TestStart.Name = "TestStart";
            this.TestStart.Size = new System.Drawing.Size(118, 51);
            this.TestStart.TabIndex = 7;
            this.TestStart.Text = "Test Start";
            this.TestStart.Click += new System.EventHandler(this.TestStart_Click);
            // 
            // intAdd
            // 
            this.intAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.intAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.intAdd.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.intAdd.Location = new System.Drawing.Point(11, 360);
            this.intAdd.Name = "intAdd";
            this.intAdd.Size = new System.Drawing.Size(69, 26);
            this.intAdd.TabIndex = 8;
            this.intAdd.Text = "Add";
            this.intAdd.Click += new System.EventHandler(this.intAdd_Click);
            // 
            // intDel
            // 
            this.intDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.intDel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.intDel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.intDel.Location = new System.Drawing.Point(86, 360);
            this.intDel.Name = "intDel";
            this.intDel.Size = new System.Drawing.Size(69, 26);
            this.intDel.TabIndex = 8;
            this.intDel.Text = "Del";
            this.intDel.Click += new System.EventHandler(this.intDel_Click);
            // 
            // Linear_progressBar
            // 
            this.Linear_progressBar.Location = new System.Drawing.Point(152, 202);
            this.Linear_progressBar.Name = "Linear_progressBar";
            this.Linear_progressBar.Size = new System.Drawing.Size(376, 15);
            this.Linear_progressBar.TabIndex = 9;
            // 
            // DarkCnt
            // 
            this.DarkCnt.Location = new System.Drawing.Point(8, 40);
            this.DarkCnt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.DarkCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DarkCnt.Name = "DarkCnt";
            this.DarkCnt.Size = new System.Drawing.Size(102, 23);
            this.DarkCnt.TabIndex = 10;
            this.DarkCnt.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Dark Pixel Count";
            // 
            // checkSave
            // 
            this.checkSave.AutoSize = true;
            this.checkSave.Checked = true;
            this.checkSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkSave.Location = new System.Drawing.Point(9, 73);
            this.checkSave.Name = "checkSave";
            this.checkSave.Size = new System.Drawing.Size(86, 20);
            this.checkSave.TabIndex = 13;
            this.checkSave.Text = "Save Data";
            this.checkSave.UseVisualStyleBackColor = true;
            this.checkSave.CheckedChanged += new System.EventHandler(this.checkSave_CheckedChanged);
            // 
            // checkDark
            // 
            this.checkDark.AutoSize = true;
            this.checkDark.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkDark.Location = new System.Drawing.Point(14, 95);
            this.checkDark.Name = "checkDark";
            this.checkDark.Size = new System.Drawing.Size(115, 20);
            this.checkDark.TabIndex = 14;
            this.checkDark.Text = "Dark correction";
            this.checkDark.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SqIntTimeTable);
            this.groupBox1.Controls.Add(this.intAdd);
            this.groupBox1.Controls.Add(this.intDel);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(658, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 397);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IntegrationTime List";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DarkCnt);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkDark);
            this.groupBox2.Controls.Add(this.checkSave);
            this.groupBox2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(868, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(117, 338);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Option";
            // 
            // LinearTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(993, 413);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Linear_progressBar);
            this.Controls.Add(this.TestStart);
            this.Controls.Add(this.scatterGraph1);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinearTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LinearTest";
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SqIntTimeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DarkCnt)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph1;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        public NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.ScatterPlot darkPlot;
        private System.Windows.Forms.DataGridView SqIntTimeTable;
        private DevComponents.DotNetBar.ButtonX TestStart;
        private DevComponents.DotNetBar.ButtonX intAdd;
        private DevComponents.DotNetBar.ButtonX intDel;
        private System.Windows.Forms.ProgressBar Linear_progressBar;
        private System.Windows.Forms.NumericUpDown DarkCnt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkSave;
        private System.Windows.Forms.CheckBox checkDark;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
