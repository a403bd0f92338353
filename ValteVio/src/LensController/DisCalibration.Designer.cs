namespace ValteVio.LensController
{
    partial class DisCalibration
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ManualGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnMStop = new DevComponents.DotNetBar.ButtonX();
            this.btnMScan = new DevComponents.DotNetBar.ButtonX();
            this.PolyLensPos = new DevComponents.DotNetBar.LabelX();
            this.label4 = new System.Windows.Forms.Label();
            this.dMDSStart = new DevComponents.Editors.DoubleInput();
            this.label3 = new System.Windows.Forms.Label();
            this.dMDSInterval = new DevComponents.Editors.DoubleInput();
            this.label2 = new System.Windows.Forms.Label();
            this.dMDSEnd = new DevComponents.Editors.DoubleInput();
            this.label1 = new System.Windows.Forms.Label();
            this.DistanceGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyCursor1 = new NationalInstruments.UI.XYCursor();
            this.DistancePlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dZERODistance = new DevComponents.Editors.DoubleInput();
            this.label7 = new System.Windows.Forms.Label();
            this.bLoadMPTable = new System.Windows.Forms.Button();
            this.CAlDataTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnCreateCal = new DevComponents.DotNetBar.ButtonX();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.selWavelength = new DevComponents.Editors.DoubleInput();
            this.label5 = new System.Windows.Forms.Label();
            this.Tab_Polynomial = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnPeakFind = new DevComponents.DotNetBar.ButtonX();
            this.cbPeakFindMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbiMaxPeak = new DevComponents.Editors.ComboItem();
            this.cbiCentroid = new DevComponents.Editors.ComboItem();
            this.btnDataSave = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DSelWavelength = new DevComponents.Editors.DoubleInput();
            this.label11 = new System.Windows.Forms.Label();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.resultAPosition = new DevComponents.DotNetBar.LabelX();
            this.label10 = new System.Windows.Forms.Label();
            this.DistanceGraph2 = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.FWHMAno = new NationalInstruments.UI.XYPointAnnotation();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.xyCursor2 = new NationalInstruments.UI.XYCursor();
            this.DistancePlot2 = new NationalInstruments.UI.ScatterPlot();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.DisplayDistance = new DevComponents.DotNetBar.LabelX();
            this.btnDStop = new DevComponents.DotNetBar.ButtonX();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDScan = new DevComponents.DotNetBar.ButtonX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.dDisEnd = new DevComponents.Editors.DoubleInput();
            this.label14 = new System.Windows.Forms.Label();
            this.dDisStart = new DevComponents.Editors.DoubleInput();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dDisInterval = new DevComponents.Editors.DoubleInput();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnGetRom = new DevComponents.DotNetBar.ButtonX();
            this.dCtrF = new DevComponents.Editors.DoubleInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.dCtrP2 = new DevComponents.Editors.DoubleInput();
            this.dCtrP1 = new DevComponents.Editors.DoubleInput();
            this.dCtrH = new DevComponents.Editors.DoubleInput();
            this.dCtrM2 = new DevComponents.Editors.DoubleInput();
            this.dCtrM1 = new DevComponents.Editors.DoubleInput();
            this.Tab_LensEquation = new DevComponents.DotNetBar.SuperTabItem();
            this.ManualGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dZERODistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAlDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selWavelength)).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSelWavelength)).BeginInit();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDisEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDisStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDisInterval)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrM1)).BeginInit();
            this.SuspendLayout();
            // 
            // ManualGroup
            // 
            this.ManualGroup.BackColor = System.Drawing.Color.Transparent;
            this.ManualGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.ManualGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ManualGroup.Controls.Add(this.label6);
            this.ManualGroup.Controls.Add(this.btnMStop);
            this.ManualGroup.Controls.Add(this.btnMScan);
            this.ManualGroup.Controls.Add(this.PolyLensPos);
            this.ManualGroup.Controls.Add(this.label4);
            this.ManualGroup.Controls.Add(this.dMDSStart);
            this.ManualGroup.Controls.Add(this.label3);
            this.ManualGroup.Controls.Add(this.dMDSInterval);
            this.ManualGroup.Controls.Add(this.label2);
            this.ManualGroup.Controls.Add(this.dMDSEnd);
            this.ManualGroup.Controls.Add(this.label1);
            this.ManualGroup.Location = new System.Drawing.Point(262, 11);
            this.ManualGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ManualGroup.Name = "ManualGroup";
            this.ManualGroup.Size = new System.Drawing.Size(233, 294);
            this.ManualGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.ManualGroup.Style.BackColorGradientAngle = 90;
            this.ManualGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.ManualGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ManualGroup.Style.BorderBottomWidth = 1;
            this.ManualGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.ManualGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ManualGroup.Style.BorderLeftWidth = 1;
            this.ManualGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ManualGroup.Style.BorderRightWidth = 1;
            this.ManualGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ManualGroup.Style.BorderTopWidth = 1;
            this.ManualGroup.Style.Class = "";
            this.ManualGroup.Style.CornerDiameter = 4;
            this.ManualGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.ManualGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ManualGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ManualGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ManualGroup.StyleMouseDown.Class = "";
            this.ManualGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ManualGroup.StyleMouseOver.Class = "";
            this.ManualGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ManualGroup.TabIndex = 3;
            this.ManualGroup.Text = "Manual Scan";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.label6.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label6.Location = new System.Drawing.Point(2, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 21);
            this.label6.TabIndex = 0;
            this.label6.Text = "Distance";
            // 
            // btnMStop
            // 
            this.btnMStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMStop.Location = new System.Drawing.Point(121, 224);
            this.btnMStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMStop.Name = "btnMStop";
            this.btnMStop.Size = new System.Drawing.Size(88, 26);
            this.btnMStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMStop.TabIndex = 5;
            this.btnMStop.Text = "Stop";
            this.btnMStop.Click += new System.EventHandler(this.btnMStop_Click);
            // 
            // btnMScan
            // 
            this.btnMScan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMScan.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMScan.Location = new System.Drawing.Point(16, 224);
            this.btnMScan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMScan.Name = "btnMScan";
            this.btnMScan.Size = new System.Drawing.Size(88, 26);
            this.btnMScan.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMScan.TabIndex = 5;
            this.btnMScan.Text = "Scan";
            this.btnMScan.Click += new System.EventHandler(this.btnMScan_Click);
            // 
            // PolyLensPos
            // 
            this.PolyLensPos.BackColor = System.Drawing.Color.Transparent;
            this.PolyLensPos.BackgroundStyle.Class = "";
            this.PolyLensPos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PolyLensPos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PolyLensPos.Font = new System.Drawing.Font("맑은 고딕", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PolyLensPos.ForeColor = System.Drawing.Color.Crimson;
            this.PolyLensPos.Location = new System.Drawing.Point(-3, 30);
            this.PolyLensPos.Name = "PolyLensPos";
            this.PolyLensPos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PolyLensPos.Size = new System.Drawing.Size(167, 64);
            this.PolyLensPos.TabIndex = 6;
            this.PolyLensPos.Text = "INIT";
            this.PolyLensPos.Click += new System.EventHandler(this.LenPos_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.label4.Font = new System.Drawing.Font("맑은 고딕", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(156, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 47);
            this.label4.TabIndex = 2;
            this.label4.Text = "mm";
            // 
            // dMDSStart
            // 
            this.dMDSStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dMDSStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dMDSStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dMDSStart.DisplayFormat = "F4";
            this.dMDSStart.Increment = 1D;
            this.dMDSStart.Location = new System.Drawing.Point(118, 104);
            this.dMDSStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dMDSStart.MaxValue = 50D;
            this.dMDSStart.MinValue = 0D;
            this.dMDSStart.Name = "dMDSStart";
            this.dMDSStart.ShowUpDown = true;
            this.dMDSStart.Size = new System.Drawing.Size(90, 23);
            this.dMDSStart.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(40, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Interval(mm)";
            // 
            // dMDSInterval
            // 
            this.dMDSInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dMDSInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dMDSInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dMDSInterval.DisplayFormat = "F4";
            this.dMDSInterval.Increment = 0.001D;
            this.dMDSInterval.Location = new System.Drawing.Point(118, 138);
            this.dMDSInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dMDSInterval.MaxValue = 1D;
            this.dMDSInterval.MinValue = 0.0001D;
            this.dMDSInterval.Name = "dMDSInterval";
            this.dMDSInterval.ShowUpDown = true;
            this.dMDSInterval.Size = new System.Drawing.Size(90, 23);
            this.dMDSInterval.TabIndex = 2;
            this.dMDSInterval.Value = 1D;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Distance(mm)";
            // 
            // dMDSEnd
            // 
            this.dMDSEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dMDSEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dMDSEnd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dMDSEnd.DisplayFormat = "F4";
            this.dMDSEnd.Increment = 1D;
            this.dMDSEnd.Location = new System.Drawing.Point(118, 173);
            this.dMDSEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dMDSEnd.MaxValue = 50D;
            this.dMDSEnd.MinValue = 0D;
            this.dMDSEnd.Name = "dMDSEnd";
            this.dMDSEnd.ShowUpDown = true;
            this.dMDSEnd.Size = new System.Drawing.Size(90, 23);
            this.dMDSEnd.TabIndex = 3;
            this.dMDSEnd.Value = 50D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start Distance(mm)";
            // 
            // DistanceGraph
            // 
            this.DistanceGraph.BackColor = System.Drawing.Color.Transparent;
            this.DistanceGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1});
            this.DistanceGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DistanceGraph.Location = new System.Drawing.Point(494, 22);
            this.DistanceGraph.Name = "DistanceGraph";
            this.DistanceGraph.PlotAreaBorder = NationalInstruments.UI.Border.Etched;
            this.DistanceGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.DistanceGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.DistancePlot});
            this.DistanceGraph.Size = new System.Drawing.Size(452, 376);
            this.DistanceGraph.TabIndex = 5;
            this.DistanceGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.DistanceGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // xyCursor1
            // 
            this.xyCursor1.Color = System.Drawing.Color.Lime;
            this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor1.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.xyCursor1.LabelVisible = true;
            this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "0.###mm");
            this.xyCursor1.Plot = this.DistancePlot;
            this.xyCursor1.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor1.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor1.VerticalCrosshairLength = 0F;
            // 
            // DistancePlot
            // 
            this.DistancePlot.LineColor = System.Drawing.Color.Crimson;
            this.DistancePlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.DistancePlot.PointColor = System.Drawing.Color.DarkGoldenrod;
            this.DistancePlot.PointSize = new System.Drawing.Size(4, 4);
            this.DistancePlot.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.DistancePlot.XAxis = this.xAxis1;
            this.DistancePlot.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.BaseLineColor = System.Drawing.SystemColors.ActiveCaption;
            this.xAxis1.Caption = "Distance";
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.xAxis1.MajorDivisions.GridVisible = true;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity";
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.yAxis1.MajorDivisions.GridVisible = true;
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.groupPanel3.Controls.Add(this.dZERODistance);
            this.groupPanel3.Controls.Add(this.label7);
            this.groupPanel3.Controls.Add(this.bLoadMPTable);
            this.groupPanel3.Controls.Add(this.CAlDataTable);
            this.groupPanel3.Controls.Add(this.btnCreateCal);
            this.groupPanel3.Location = new System.Drawing.Point(17, 11);
            this.groupPanel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(239, 387);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 8;
            this.groupPanel3.Text = "Distance Table";
            // 
            // dZERODistance
            // 
            this.dZERODistance.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dZERODistance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dZERODistance.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dZERODistance.DisplayFormat = "F4";
            this.dZERODistance.Increment = 1D;
            this.dZERODistance.Location = new System.Drawing.Point(137, 290);
            this.dZERODistance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dZERODistance.MaxValue = 200D;
            this.dZERODistance.MinValue = 50D;
            this.dZERODistance.Name = "dZERODistance";
            this.dZERODistance.ShowUpDown = true;
            this.dZERODistance.Size = new System.Drawing.Size(90, 23);
            this.dZERODistance.TabIndex = 13;
            this.dZERODistance.Value = 100D;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(25, 294);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "ZERO Distance(mm)";
            // 
            // bLoadMPTable
            // 
            this.bLoadMPTable.Location = new System.Drawing.Point(98, 5);
            this.bLoadMPTable.Name = "bLoadMPTable";
            this.bLoadMPTable.Size = new System.Drawing.Size(129, 25);
            this.bLoadMPTable.TabIndex = 12;
            this.bLoadMPTable.Text = "Load Distance Table";
            this.bLoadMPTable.UseVisualStyleBackColor = true;
            this.bLoadMPTable.Click += new System.EventHandler(this.bLoadMPTable_Click);
            // 
            // CAlDataTable
            // 
            this.CAlDataTable.AllowUserToResizeColumns = false;
            this.CAlDataTable.AllowUserToResizeRows = false;
            this.CAlDataTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CAlDataTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CAlDataTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.CAlDataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.CAlDataTable.Location = new System.Drawing.Point(9, 35);
            this.CAlDataTable.Name = "CAlDataTable";
            this.CAlDataTable.RowHeadersVisible = false;
            this.CAlDataTable.RowTemplate.Height = 23;
            this.CAlDataTable.Size = new System.Drawing.Size(218, 246);
            this.CAlDataTable.TabIndex = 11;
            // 
            // btnCreateCal
            // 
            this.btnCreateCal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateCal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCreateCal.Location = new System.Drawing.Point(98, 323);
            this.btnCreateCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCreateCal.Name = "btnCreateCal";
            this.btnCreateCal.Size = new System.Drawing.Size(129, 32);
            this.btnCreateCal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCreateCal.TabIndex = 10;
            this.btnCreateCal.Text = "Apply&&Save";
            this.btnCreateCal.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Location = new System.Drawing.Point(12, 12);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(949, 441);
            this.superTabControl1.TabFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.superTabControl1.TabIndex = 10;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Tab_LensEquation,
            this.Tab_Polynomial});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.groupPanel4);
            this.superTabControlPanel1.Controls.Add(this.groupPanel3);
            this.superTabControlPanel1.Controls.Add(this.ManualGroup);
            this.superTabControlPanel1.Controls.Add(this.DistanceGraph);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 30);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(949, 411);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.Tab_Polynomial;
            // 
            // groupPanel4
            // 
            this.groupPanel4.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.selWavelength);
            this.groupPanel4.Controls.Add(this.label5);
            this.groupPanel4.Location = new System.Drawing.Point(262, 310);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(233, 88);
            this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.Class = "";
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.Class = "";
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.Class = "";
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 9;
            this.groupPanel4.Text = "Wavelength";
            // 
            // selWavelength
            // 
            this.selWavelength.BackgroundStyle.Class = "DateTimeInputBackground";
            this.selWavelength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.selWavelength.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.selWavelength.DisplayFormat = "F1";
            this.selWavelength.Increment = 1D;
            this.selWavelength.Location = new System.Drawing.Point(115, 13);
            this.selWavelength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selWavelength.MaxValue = 1000D;
            this.selWavelength.MinValue = 200D;
            this.selWavelength.Name = "selWavelength";
            this.selWavelength.ShowUpDown = true;
            this.selWavelength.Size = new System.Drawing.Size(90, 23);
            this.selWavelength.TabIndex = 1;
            this.selWavelength.Value = 500D;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Wavelength(nm)";
            // 
            // Tab_Polynomial
            // 
            this.Tab_Polynomial.AttachedControl = this.superTabControlPanel1;
            this.Tab_Polynomial.GlobalItem = false;
            this.Tab_Polynomial.Name = "Tab_Polynomial";
            this.Tab_Polynomial.Text = "Methode : Polynomial";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.btnPeakFind);
            this.superTabControlPanel2.Controls.Add(this.cbPeakFindMode);
            this.superTabControlPanel2.Controls.Add(this.btnDataSave);
            this.superTabControlPanel2.Controls.Add(this.groupPanel6);
            this.superTabControlPanel2.Controls.Add(this.groupPanel5);
            this.superTabControlPanel2.Controls.Add(this.DistanceGraph2);
            this.superTabControlPanel2.Controls.Add(this.groupPanel2);
            this.superTabControlPanel2.Controls.Add(this.groupPanel1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 30);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(949, 411);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.Tab_LensEquation;
            // 
            // btnPeakFind
            // 
            this.btnPeakFind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPeakFind.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPeakFind.Location = new System.Drawing.Point(552, 91);
            this.btnPeakFind.Name = "btnPeakFind";
            this.btnPeakFind.Size = new System.Drawing.Size(88, 25);
            this.btnPeakFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPeakFind.TabIndex = 11;
            this.btnPeakFind.Text = "Peak Find";
            this.btnPeakFind.Click += new System.EventHandler(this.btnPeakFind_Click);
            // 
            // cbPeakFindMode
            // 
            this.cbPeakFindMode.DisplayMember = "Text";
            this.cbPeakFindMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPeakFindMode.FormattingEnabled = true;
            this.cbPeakFindMode.ItemHeight = 17;
            this.cbPeakFindMode.Items.AddRange(new object[] {
            this.cbiMaxPeak,
            this.cbiCentroid});
            this.cbPeakFindMode.Location = new System.Drawing.Point(438, 92);
            this.cbPeakFindMode.Name = "cbPeakFindMode";
            this.cbPeakFindMode.Size = new System.Drawing.Size(108, 23);
            this.cbPeakFindMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPeakFindMode.TabIndex = 10;
            // 
            // cbiMaxPeak
            // 
            this.cbiMaxPeak.Text = "Max Peak";
            // 
            // cbiCentroid
            // 
            this.cbiCentroid.Text = "Centroid";
            // 
            // btnDataSave
            // 
            this.btnDataSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataSave.Image = global::ValteVio.Properties.Resources.save;
            this.btnDataSave.Location = new System.Drawing.Point(838, 92);
            this.btnDataSave.Name = "btnDataSave";
            this.btnDataSave.Size = new System.Drawing.Size(88, 25);
            this.btnDataSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataSave.TabIndex = 9;
            this.btnDataSave.Text = "Data Save";
            this.btnDataSave.Click += new System.EventHandler(this.btnDataSave_Click);
            // 
            // groupPanel6
            // 
            this.groupPanel6.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.DSelWavelength);
            this.groupPanel6.Controls.Add(this.label11);
            this.groupPanel6.Location = new System.Drawing.Point(735, 7);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(191, 81);
            this.groupPanel6.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.Class = "";
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.Class = "";
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.Class = "";
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 8;
            this.groupPanel6.Text = "Wavelength";
            // 
            // DSelWavelength
            // 
            this.DSelWavelength.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DSelWavelength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DSelWavelength.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.DSelWavelength.DisplayFormat = "F1";
            this.DSelWavelength.Increment = 1D;
            this.DSelWavelength.Location = new System.Drawing.Point(85, 26);
            this.DSelWavelength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DSelWavelength.MaxValue = 1000D;
            this.DSelWavelength.MinValue = 200D;
            this.DSelWavelength.Name = "DSelWavelength";
            this.DSelWavelength.ShowUpDown = true;
            this.DSelWavelength.Size = new System.Drawing.Size(90, 23);
            this.DSelWavelength.TabIndex = 1;
            this.DSelWavelength.Value = 500D;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(12, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 15);
            this.label11.TabIndex = 2;
            this.label11.Text = "Wavelength(nm)";
            // 
            // groupPanel5
            // 
            this.groupPanel5.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.resultAPosition);
            this.groupPanel5.Controls.Add(this.label10);
            this.groupPanel5.Location = new System.Drawing.Point(438, 7);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(291, 81);
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.Class = "";
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.Class = "";
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.Class = "";
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 7;
            this.groupPanel5.Text = "Actuator Position";
            // 
            // resultAPosition
            // 
            this.resultAPosition.BackColor = System.Drawing.Color.Transparent;
            this.resultAPosition.BackgroundStyle.Class = "";
            this.resultAPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.resultAPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resultAPosition.Font = new System.Drawing.Font("맑은 고딕", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.resultAPosition.ForeColor = System.Drawing.Color.Crimson;
            this.resultAPosition.Location = new System.Drawing.Point(3, -8);
            this.resultAPosition.Name = "resultAPosition";
            this.resultAPosition.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.resultAPosition.Size = new System.Drawing.Size(207, 64);
            this.resultAPosition.TabIndex = 6;
            this.resultAPosition.Text = "INIT";
            this.resultAPosition.Click += new System.EventHandler(this.LenPos_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.label10.Font = new System.Drawing.Font("맑은 고딕", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(202, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 47);
            this.label10.TabIndex = 2;
            this.label10.Text = "mm";
            // 
            // DistanceGraph2
            // 
            this.DistanceGraph2.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
            this.FWHMAno});
            this.DistanceGraph2.BackColor = System.Drawing.Color.Transparent;
            this.DistanceGraph2.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor2});
            this.DistanceGraph2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DistanceGraph2.Location = new System.Drawing.Point(438, 119);
            this.DistanceGraph2.Name = "DistanceGraph2";
            this.DistanceGraph2.PlotAreaBorder = NationalInstruments.UI.Border.Etched;
            this.DistanceGraph2.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.DistanceGraph2.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.DistancePlot2});
            this.DistanceGraph2.Size = new System.Drawing.Size(488, 278);
            this.DistanceGraph2.TabIndex = 5;
            this.DistanceGraph2.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.DistanceGraph2.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            // 
            // FWHMAno
            // 
            this.FWHMAno.ArrowColor = System.Drawing.Color.RoyalBlue;
            this.FWHMAno.ArrowHeadSize = new System.Drawing.Size(10, 10);
            this.FWHMAno.ArrowHeadStyle = NationalInstruments.UI.ArrowStyle.Open;
            this.FWHMAno.ArrowTailSize = new System.Drawing.Size(10, 5);
            this.FWHMAno.Caption = "xyPointAnnotation1";
            this.FWHMAno.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.Auto, 0F, 0F);
            this.FWHMAno.CaptionFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FWHMAno.CaptionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FWHMAno.ShapeLineColor = System.Drawing.Color.RoyalBlue;
            this.FWHMAno.ShapeSize = new System.Drawing.Size(10, 10);
            this.FWHMAno.Visible = false;
            this.FWHMAno.XAxis = this.xAxis2;
            this.FWHMAno.XPosition = 1D;
            this.FWHMAno.YAxis = this.yAxis2;
            this.FWHMAno.YPosition = 2D;
            // 
            // xAxis2
            // 
            this.xAxis2.BaseLineColor = System.Drawing.SystemColors.ActiveCaption;
            this.xAxis2.Caption = "Distance";
            this.xAxis2.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.xAxis2.MajorDivisions.GridVisible = true;
            // 
            // yAxis2
            // 
            this.yAxis2.Caption = "Intensity";
            this.yAxis2.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.yAxis2.MajorDivisions.GridVisible = true;
            // 
            // xyCursor2
            // 
            this.xyCursor2.Color = System.Drawing.Color.Lime;
            this.xyCursor2.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor2.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.xyCursor2.LabelVisible = true;
            this.xyCursor2.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "0.###mm");
            this.xyCursor2.Plot = this.DistancePlot2;
            this.xyCursor2.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor2.PointStyle = NationalInstruments.UI.PointStyle.None;
            this.xyCursor2.VerticalCrosshairLength = 0F;
            // 
            // DistancePlot2
            // 
            this.DistancePlot2.LineColor = System.Drawing.Color.Crimson;
            this.DistancePlot2.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.DistancePlot2.PointColor = System.Drawing.Color.DarkGoldenrod;
            this.DistancePlot2.PointSize = new System.Drawing.Size(4, 4);
            this.DistancePlot2.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.DistancePlot2.XAxis = this.xAxis2;
            this.DistancePlot2.YAxis = this.yAxis2;
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.DisplayDistance);
            this.groupPanel2.Controls.Add(this.btnDStop);
            this.groupPanel2.Controls.Add(this.label9);
            this.groupPanel2.Controls.Add(this.btnDScan);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.dDisEnd);
            this.groupPanel2.Controls.Add(this.label14);
            this.groupPanel2.Controls.Add(this.dDisStart);
            this.groupPanel2.Controls.Add(this.label13);
            this.groupPanel2.Controls.Add(this.label12);
            this.groupPanel2.Controls.Add(this.dDisInterval);
            this.groupPanel2.Location = new System.Drawing.Point(17, 260);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(408, 139);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "Move";
            // 
            // DisplayDistance
            // 
            this.DisplayDistance.BackColor = System.Drawing.Color.Transparent;
            this.DisplayDistance.BackgroundStyle.Class = "";
            this.DisplayDistance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DisplayDistance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DisplayDistance.Font = new System.Drawing.Font("맑은 고딕", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DisplayDistance.ForeColor = System.Drawing.Color.Crimson;
            this.DisplayDistance.Location = new System.Drawing.Point(-3, 37);
            this.DisplayDistance.Name = "DisplayDistance";
            this.DisplayDistance.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DisplayDistance.Size = new System.Drawing.Size(140, 64);
            this.DisplayDistance.TabIndex = 6;
            this.DisplayDistance.Text = "INIT";
            this.DisplayDistance.Click += new System.EventHandler(this.DisplayDistance_Click);
            // 
            // btnDStop
            // 
            this.btnDStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDStop.Location = new System.Drawing.Point(310, 85);
            this.btnDStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDStop.Name = "btnDStop";
            this.btnDStop.Size = new System.Drawing.Size(88, 26);
            this.btnDStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDStop.TabIndex = 5;
            this.btnDStop.Text = "Stop";
            this.btnDStop.Click += new System.EventHandler(this.btnDStop_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.label9.Font = new System.Drawing.Font("맑은 고딕", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(127, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 47);
            this.label9.TabIndex = 2;
            this.label9.Text = "mm";
            // 
            // btnDScan
            // 
            this.btnDScan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDScan.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDScan.Location = new System.Drawing.Point(212, 85);
            this.btnDScan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDScan.Name = "btnDScan";
            this.btnDScan.Size = new System.Drawing.Size(88, 26);
            this.btnDScan.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDScan.TabIndex = 5;
            this.btnDScan.Text = "Scan";
            this.btnDScan.Click += new System.EventHandler(this.btnDScan_Click);
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.Class = "";
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelX10.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.labelX10.Location = new System.Drawing.Point(2, 8);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(193, 14);
            this.labelX10.TabIndex = 2;
            this.labelX10.Text = "Measurement Distance";
            // 
            // dDisEnd
            // 
            this.dDisEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dDisEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dDisEnd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dDisEnd.DisplayFormat = "F0";
            this.dDisEnd.Increment = 1D;
            this.dDisEnd.Location = new System.Drawing.Point(322, 56);
            this.dDisEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dDisEnd.MaxValue = 4000D;
            this.dDisEnd.MinValue = 100D;
            this.dDisEnd.Name = "dDisEnd";
            this.dDisEnd.ShowUpDown = true;
            this.dDisEnd.Size = new System.Drawing.Size(77, 23);
            this.dDisEnd.TabIndex = 3;
            this.dDisEnd.Value = 4000D;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(209, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 15);
            this.label14.TabIndex = 2;
            this.label14.Text = "Start Distance(mm)";
            // 
            // dDisStart
            // 
            this.dDisStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dDisStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dDisStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dDisStart.DisplayFormat = "F0";
            this.dDisStart.Increment = 1D;
            this.dDisStart.Location = new System.Drawing.Point(322, 3);
            this.dDisStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dDisStart.MaxValue = 4000D;
            this.dDisStart.MinValue = 100D;
            this.dDisStart.Name = "dDisStart";
            this.dDisStart.ShowUpDown = true;
            this.dDisStart.Size = new System.Drawing.Size(77, 23);
            this.dDisStart.TabIndex = 1;
            this.dDisStart.Value = 300D;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(215, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 15);
            this.label13.TabIndex = 2;
            this.label13.Text = "End Distance(mm)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(245, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 15);
            this.label12.TabIndex = 2;
            this.label12.Text = "Interval(mm)";
            // 
            // dDisInterval
            // 
            this.dDisInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dDisInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dDisInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dDisInterval.DisplayFormat = "F0";
            this.dDisInterval.Increment = 0.001D;
            this.dDisInterval.Location = new System.Drawing.Point(322, 29);
            this.dDisInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dDisInterval.MaxValue = 1000D;
            this.dDisInterval.MinValue = 1D;
            this.dDisInterval.Name = "dDisInterval";
            this.dDisInterval.ShowUpDown = true;
            this.dDisInterval.Size = new System.Drawing.Size(77, 23);
            this.dDisInterval.TabIndex = 2;
            this.dDisInterval.Value = 10D;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnSave);
            this.groupPanel1.Controls.Add(this.btnGetRom);
            this.groupPanel1.Controls.Add(this.dCtrF);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.dCtrP2);
            this.groupPanel1.Controls.Add(this.dCtrP1);
            this.groupPanel1.Controls.Add(this.dCtrH);
            this.groupPanel1.Controls.Add(this.dCtrM2);
            this.groupPanel1.Controls.Add(this.dCtrM1);
            this.groupPanel1.Location = new System.Drawing.Point(17, 9);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(409, 245);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Hardware Information";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(291, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save Data";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnGetRom
            // 
            this.btnGetRom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetRom.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGetRom.Location = new System.Drawing.Point(291, 147);
            this.btnGetRom.Name = "btnGetRom";
            this.btnGetRom.Size = new System.Drawing.Size(96, 26);
            this.btnGetRom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetRom.TabIndex = 4;
            this.btnGetRom.Text = "Get Rom Data";
            // 
            // dCtrF
            // 
            this.dCtrF.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrF.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrF.DisplayFormat = "F3";
            this.dCtrF.Increment = 1D;
            this.dCtrF.Location = new System.Drawing.Point(151, 189);
            this.dCtrF.Name = "dCtrF";
            this.dCtrF.ShowUpDown = true;
            this.dCtrF.Size = new System.Drawing.Size(85, 23);
            this.dCtrF.TabIndex = 0;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(159, 67);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(253, 14);
            this.labelX5.TabIndex = 3;
            this.labelX5.Text = "                    시스템전면<---->추가거리";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(159, 38);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(239, 14);
            this.labelX3.TabIndex = 3;
            this.labelX3.Text = "모터 원점<---->시스템전면";
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.Class = "";
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(157, 164);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(21, 14);
            this.labelX12.TabIndex = 2;
            this.labelX12.Text = "p2 :";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.Class = "";
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(36, 164);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(21, 14);
            this.labelX9.TabIndex = 2;
            this.labelX9.Text = "p1 :";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(40, 116);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(21, 14);
            this.labelX7.TabIndex = 2;
            this.labelX7.Text = "h :";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(33, 67);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(31, 14);
            this.labelX4.TabIndex = 2;
            this.labelX4.Text = "m2 :";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(33, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(31, 14);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "m1 :";
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.Class = "";
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelX11.Location = new System.Drawing.Point(14, 189);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(335, 23);
            this.labelX11.TabIndex = 1;
            this.labelX11.Text = "4. 렌즈의 초점거리 f :";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelX8.Location = new System.Drawing.Point(14, 135);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(271, 23);
            this.labelX8.TabIndex = 1;
            this.labelX8.Text = "3. 모터의 원점으로부터 핀홀까지의 거리(mm)";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelX6.Location = new System.Drawing.Point(14, 87);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(335, 23);
            this.labelX6.TabIndex = 1;
            this.labelX6.Text = "2. 렌즈의 주점으로부터 모터 위치까지의 거리(mm)";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelX1.Location = new System.Drawing.Point(14, 8);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(286, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "1. 모터의 원점으로부터 사용자 원점거리(mm)";
            // 
            // dCtrP2
            // 
            this.dCtrP2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrP2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrP2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrP2.DisplayFormat = "F3";
            this.dCtrP2.Increment = 1D;
            this.dCtrP2.Location = new System.Drawing.Point(181, 158);
            this.dCtrP2.Name = "dCtrP2";
            this.dCtrP2.ShowUpDown = true;
            this.dCtrP2.Size = new System.Drawing.Size(85, 23);
            this.dCtrP2.TabIndex = 0;
            // 
            // dCtrP1
            // 
            this.dCtrP1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrP1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrP1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrP1.DisplayFormat = "F3";
            this.dCtrP1.Increment = 1D;
            this.dCtrP1.Location = new System.Drawing.Point(60, 158);
            this.dCtrP1.Name = "dCtrP1";
            this.dCtrP1.ShowUpDown = true;
            this.dCtrP1.Size = new System.Drawing.Size(85, 23);
            this.dCtrP1.TabIndex = 0;
            // 
            // dCtrH
            // 
            this.dCtrH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrH.DisplayFormat = "F3";
            this.dCtrH.Increment = 1D;
            this.dCtrH.Location = new System.Drawing.Point(64, 110);
            this.dCtrH.Name = "dCtrH";
            this.dCtrH.ShowUpDown = true;
            this.dCtrH.Size = new System.Drawing.Size(85, 23);
            this.dCtrH.TabIndex = 0;
            // 
            // dCtrM2
            // 
            this.dCtrM2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrM2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrM2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrM2.DisplayFormat = "F3";
            this.dCtrM2.Increment = 1D;
            this.dCtrM2.Location = new System.Drawing.Point(64, 62);
            this.dCtrM2.Name = "dCtrM2";
            this.dCtrM2.ShowUpDown = true;
            this.dCtrM2.Size = new System.Drawing.Size(85, 23);
            this.dCtrM2.TabIndex = 0;
            // 
            // dCtrM1
            // 
            this.dCtrM1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dCtrM1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dCtrM1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dCtrM1.DisplayFormat = "F3";
            this.dCtrM1.Increment = 1D;
            this.dCtrM1.Location = new System.Drawing.Point(64, 33);
            this.dCtrM1.Name = "dCtrM1";
            this.dCtrM1.ShowUpDown = true;
            this.dCtrM1.Size = new System.Drawing.Size(85, 23);
            this.dCtrM1.TabIndex = 0;
            // 
            // Tab_LensEquation
            // 
            this.Tab_LensEquation.AttachedControl = this.superTabControlPanel2;
            this.Tab_LensEquation.GlobalItem = false;
            this.Tab_LensEquation.Name = "Tab_LensEquation";
            this.Tab_LensEquation.Text = "Methode : Thin lens equation";
            // 
            // DisCalibration
            // 
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new System.Drawing.Size(963, 468);
            this.Controls.Add(this.superTabControl1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisCalibration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Distance Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DisCalibration_FormClosing);
            this.ManualGroup.ResumeLayout(false);
            this.ManualGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMDSEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dZERODistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAlDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selWavelength)).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSelWavelength)).EndInit();
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceGraph2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDisEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDisStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDisInterval)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dCtrF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrM1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel ManualGroup;
        private DevComponents.DotNetBar.ButtonX btnMScan;
        private DevComponents.Editors.DoubleInput dMDSStart;
        private System.Windows.Forms.Label label3;
        private DevComponents.Editors.DoubleInput dMDSInterval;
        private System.Windows.Forms.Label label2;
        private DevComponents.Editors.DoubleInput dMDSEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.LabelX PolyLensPos;
        private System.Windows.Forms.Label label4;
        private NationalInstruments.UI.WindowsForms.ScatterGraph DistanceGraph;
        private NationalInstruments.UI.ScatterPlot DistancePlot;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private DevComponents.DotNetBar.ButtonX btnMStop;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.ButtonX btnCreateCal;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private DevComponents.DotNetBar.Controls.DataGridViewX CAlDataTable;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem Tab_Polynomial;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem Tab_LensEquation;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.DoubleInput dCtrM1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.DoubleInput dCtrM2;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.Editors.DoubleInput dCtrP1;
        private DevComponents.Editors.DoubleInput dCtrH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX DisplayDistance;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.ButtonX btnDStop;
        private DevComponents.DotNetBar.ButtonX btnDScan;
        private DevComponents.Editors.DoubleInput dDisEnd;
        private System.Windows.Forms.Label label14;
        private DevComponents.Editors.DoubleInput dDisStart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private DevComponents.Editors.DoubleInput dDisInterval;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.LabelX resultAPosition;
        private System.Windows.Forms.Label label10;
        private NationalInstruments.UI.WindowsForms.ScatterGraph DistanceGraph2;
        private NationalInstruments.UI.XYCursor xyCursor2;
        private NationalInstruments.UI.ScatterPlot DistancePlot2;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis2;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.Editors.DoubleInput dCtrF;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.Editors.DoubleInput DSelWavelength;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnGetRom;
        private NationalInstruments.UI.XYPointAnnotation FWHMAno;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.Editors.DoubleInput dCtrP2;
        private DevComponents.DotNetBar.ButtonX btnDataSave;
        private DevComponents.DotNetBar.ButtonX btnPeakFind;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPeakFindMode;
        private DevComponents.Editors.ComboItem cbiMaxPeak;
        private DevComponents.Editors.ComboItem cbiCentroid;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.Editors.DoubleInput selWavelength;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bLoadMPTable;
        private DevComponents.Editors.DoubleInput dZERODistance;
        private System.Windows.Forms.Label label7;
    }
}
