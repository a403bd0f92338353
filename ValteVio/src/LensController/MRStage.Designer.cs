namespace ValteVio.LensController
{
    partial class MRStage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupStage;
        private System.Windows.Forms.Label lbX;
        private AxMG17MotorLib.AxMG17Motor axMotorX;
        private System.Windows.Forms.Label lbY;
        private AxMG17MotorLib.AxMG17Motor axMotorY;
        private DevExpress.XtraEditors.SimpleButton btnInit;
        private DevExpress.XtraEditors.SimpleButton btnHome;
        private AxMG17SystemLib.AxMG17System axMG17System1;
        private System.Windows.Forms.GroupBox groupMap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDSName;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numSubX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numSubY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numMapX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numMapY;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numSpaceX;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numSpaceY;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numDisSPEA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numHold;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbScanType;
        private DevExpress.XtraEditors.SimpleButton btnCreateMap;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.Panel panel_Map;
        private System.Windows.Forms.PictureBox MapBox;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupStage = new System.Windows.Forms.GroupBox();
            this.lbX = new System.Windows.Forms.Label();
            this.axMotorX = new AxMG17MotorLib.AxMG17Motor();
            this.lbY = new System.Windows.Forms.Label();
            this.axMotorY = new AxMG17MotorLib.AxMG17Motor();
            this.btnInit = new DevExpress.XtraEditors.SimpleButton();
            this.btnHome = new DevExpress.XtraEditors.SimpleButton();
            this.axMG17System1 = new AxMG17SystemLib.AxMG17System();
            this.groupMap = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDSName = new System.Windows.Forms.ComboBox();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.numSubX = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numSubY = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numMapX = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numMapY = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numSpaceX = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numSpaceY = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numDisSPEA = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numHold = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.cbScanType = new System.Windows.Forms.ComboBox();
            this.btnCreateMap = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.panel_Map = new System.Windows.Forms.Panel();
            this.MapBox = new System.Windows.Forms.PictureBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupStage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMotorX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axMotorY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axMG17System1)).BeginInit();
            this.groupMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSubX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSubY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMapX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMapY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisSPEA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapBox)).BeginInit();
            this.panel_Map.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupStage
            // 
            this.groupStage.Controls.Add(this.lbX);
            this.groupStage.Controls.Add(this.axMotorX);
            this.groupStage.Controls.Add(this.lbY);
            this.groupStage.Controls.Add(this.axMotorY);
            this.groupStage.Controls.Add(this.btnInit);
            this.groupStage.Controls.Add(this.btnHome);
            this.groupStage.Controls.Add(this.axMG17System1);
            this.groupStage.Location = new System.Drawing.Point(12, 12);
            this.groupStage.Name = "groupStage";
            this.groupStage.Size = new System.Drawing.Size(340, 500);
            this.groupStage.TabIndex = 0;
            this.groupStage.TabStop = false;
            this.groupStage.Text = "Stage";
            // 
            // lbX
            // 
            this.lbX.AutoSize = true;
            this.lbX.Location = new System.Drawing.Point(10, 22);
            this.lbX.Name = "lbX";
            this.lbX.Size = new System.Drawing.Size(140, 15);
            this.lbX.TabIndex = 0;
            this.lbX.Text = "X : Rotation stage(deg)";
            // 
            // axMotorX
            // 
            this.axMotorX.Enabled = true;
            this.axMotorX.Location = new System.Drawing.Point(10, 42);
            this.axMotorX.Name = "axMotorX";
            this.axMotorX.Size = new System.Drawing.Size(320, 180);
            this.axMotorX.TabIndex = 1;
            this.axMotorX.MoveComplete += new AxMG17MotorLib._DMG17MotorEvents_MoveCompleteEventHandler(this.axMotorX_MoveComplete);
            this.axMotorX.HomeComplete += new AxMG17MotorLib._DMG17MotorEvents_HomeCompleteEventHandler(this.axMotorX_HomeComplete);
            // 
            // lbY
            // 
            this.lbY.AutoSize = true;
            this.lbY.Location = new System.Drawing.Point(10, 232);
            this.lbY.Name = "lbY";
            this.lbY.Size = new System.Drawing.Size(130, 15);
            this.lbY.TabIndex = 2;
            this.lbY.Text = "Y : Lens actuator(mm)";
            // 
            // axMotorY
            // 
            this.axMotorY.Enabled = true;
            this.axMotorY.Location = new System.Drawing.Point(10, 252);
            this.axMotorY.Name = "axMotorY";
            this.axMotorY.Size = new System.Drawing.Size(320, 180);
            this.axMotorY.TabIndex = 3;
            this.axMotorY.MoveComplete += new AxMG17MotorLib._DMG17MotorEvents_MoveCompleteEventHandler(this.axMotorY_MoveComplete);
            this.axMotorY.HomeComplete += new AxMG17MotorLib._DMG17MotorEvents_HomeCompleteEventHandler(this.axMotorY_HomeComplete);
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(10, 448);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(100, 30);
            this.btnInit.TabIndex = 4;
            this.btnInit.Text = "Stage Init";
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(116, 448);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(100, 30);
            this.btnHome.TabIndex = 5;
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // axMG17System1
            // 
            this.axMG17System1.Enabled = true;
            this.axMG17System1.Location = new System.Drawing.Point(296, 448);
            this.axMG17System1.Name = "axMG17System1";
            this.axMG17System1.Size = new System.Drawing.Size(30, 30);
            this.axMG17System1.TabIndex = 6;
            this.axMG17System1.HWUnitRemoved += new AxMG17SystemLib._DMG17SystemEvents_HWUnitRemovedEventHandler(this.axMG17System1_HWUnitRemoved);
            // 
            // groupMap
            // 
            this.groupMap.Controls.Add(this.label1);
            this.groupMap.Controls.Add(this.cbDSName);
            this.groupMap.Controls.Add(this.btnDelete);
            this.groupMap.Controls.Add(this.label2);
            this.groupMap.Controls.Add(this.numSubX);
            this.groupMap.Controls.Add(this.label3);
            this.groupMap.Controls.Add(this.numSubY);
            this.groupMap.Controls.Add(this.label4);
            this.groupMap.Controls.Add(this.numMapX);
            this.groupMap.Controls.Add(this.label5);
            this.groupMap.Controls.Add(this.numMapY);
            this.groupMap.Controls.Add(this.label6);
            this.groupMap.Controls.Add(this.numSpaceX);
            this.groupMap.Controls.Add(this.label7);
            this.groupMap.Controls.Add(this.numSpaceY);
            this.groupMap.Controls.Add(this.label8);
            this.groupMap.Controls.Add(this.numDisSPEA);
            this.groupMap.Controls.Add(this.label9);
            this.groupMap.Controls.Add(this.numHold);
            this.groupMap.Controls.Add(this.label10);
            this.groupMap.Controls.Add(this.cbScanType);
            this.groupMap.Controls.Add(this.btnCreateMap);
            this.groupMap.Controls.Add(this.btnSave);
            this.groupMap.Controls.Add(this.panel_Map);
            this.groupMap.Location = new System.Drawing.Point(360, 12);
            this.groupMap.Name = "groupMap";
            this.groupMap.Size = new System.Drawing.Size(528, 500);
            this.groupMap.TabIndex = 1;
            this.groupMap.TabStop = false;
            this.groupMap.Text = "Distance Sequence";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // cbDSName
            // 
            this.cbDSName.FormattingEnabled = true;
            this.cbDSName.Location = new System.Drawing.Point(120, 20);
            this.cbDSName.Name = "cbDSName";
            this.cbDSName.Size = new System.Drawing.Size(200, 23);
            this.cbDSName.TabIndex = 1;
            this.cbDSName.SelectedIndexChanged += new System.EventHandler(this.cbDSName_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(340, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Substrate X(mm)";
            // 
            // numSubX
            // 
            this.numSubX.Location = new System.Drawing.Point(120, 55);
            this.numSubX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSubX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSubX.Name = "numSubX";
            this.numSubX.Size = new System.Drawing.Size(90, 23);
            this.numSubX.TabIndex = 4;
            this.numSubX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSubX.Value = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Substrate Y(mm)";
            // 
            // numSubY
            // 
            this.numSubY.Location = new System.Drawing.Point(340, 55);
            this.numSubY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSubY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSubY.Name = "numSubY";
            this.numSubY.Size = new System.Drawing.Size(90, 23);
            this.numSubY.TabIndex = 6;
            this.numSubY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSubY.Value = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Map size X";
            // 
            // numMapX
            // 
            this.numMapX.Location = new System.Drawing.Point(120, 84);
            this.numMapX.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numMapX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMapX.Name = "numMapX";
            this.numMapX.Size = new System.Drawing.Size(90, 23);
            this.numMapX.TabIndex = 8;
            this.numMapX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMapX.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Map size Y";
            // 
            // numMapY
            // 
            this.numMapY.Location = new System.Drawing.Point(340, 84);
            this.numMapY.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numMapY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMapY.Name = "numMapY";
            this.numMapY.Size = new System.Drawing.Size(90, 23);
            this.numMapY.TabIndex = 10;
            this.numMapY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMapY.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Interval X(mm)";
            // 
            // numSpaceX
            // 
            this.numSpaceX.DecimalPlaces = 1;
            this.numSpaceX.Location = new System.Drawing.Point(120, 113);
            this.numSpaceX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSpaceX.Name = "numSpaceX";
            this.numSpaceX.Size = new System.Drawing.Size(90, 23);
            this.numSpaceX.TabIndex = 12;
            this.numSpaceX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSpaceX.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(230, 117);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 15);
            this.label7.TabIndex = 13;
            this.label7.Text = "Interval Y(mm)";
            // 
            // numSpaceY
            // 
            this.numSpaceY.DecimalPlaces = 1;
            this.numSpaceY.Location = new System.Drawing.Point(340, 113);
            this.numSpaceY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSpaceY.Name = "numSpaceY";
            this.numSpaceY.Size = new System.Drawing.Size(90, 23);
            this.numSpaceY.TabIndex = 14;
            this.numSpaceY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSpaceY.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 15);
            this.label8.TabIndex = 15;
            this.label8.Text = "SPEA to center(mm)";
            // 
            // numDisSPEA
            // 
            this.numDisSPEA.Location = new System.Drawing.Point(120, 142);
            this.numDisSPEA.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numDisSPEA.Name = "numDisSPEA";
            this.numDisSPEA.Size = new System.Drawing.Size(90, 23);
            this.numDisSPEA.TabIndex = 16;
            this.numDisSPEA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDisSPEA.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(230, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 15);
            this.label9.TabIndex = 17;
            this.label9.Text = "Hold(ms)";
            // 
            // numHold
            // 
            this.numHold.Location = new System.Drawing.Point(340, 142);
            this.numHold.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            this.numHold.Name = "numHold";
            this.numHold.Size = new System.Drawing.Size(90, 23);
            this.numHold.TabIndex = 18;
            this.numHold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHold.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 175);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = "Scan type";
            // 
            // cbScanType
            // 
            this.cbScanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanType.FormattingEnabled = true;
            this.cbScanType.Items.AddRange(new object[] {
            "Rectangle",
            "Circle"});
            this.cbScanType.Location = new System.Drawing.Point(120, 171);
            this.cbScanType.Name = "cbScanType";
            this.cbScanType.Size = new System.Drawing.Size(90, 23);
            this.cbScanType.TabIndex = 20;
            // 
            // btnCreateMap
            // 
            this.btnCreateMap.Location = new System.Drawing.Point(230, 169);
            this.btnCreateMap.Name = "btnCreateMap";
            this.btnCreateMap.Size = new System.Drawing.Size(100, 27);
            this.btnCreateMap.TabIndex = 21;
            this.btnCreateMap.Text = "Create Map";
            this.btnCreateMap.Click += new System.EventHandler(this.btnCreateMap_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(340, 169);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 27);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel_Map
            // 
            this.panel_Map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Map.Controls.Add(this.MapBox);
            this.panel_Map.Location = new System.Drawing.Point(10, 204);
            this.panel_Map.Name = "panel_Map";
            this.panel_Map.Size = new System.Drawing.Size(508, 286);
            this.panel_Map.TabIndex = 23;
            // 
            // MapBox
            // 
            this.MapBox.BackColor = System.Drawing.Color.White;
            this.MapBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapBox.Location = new System.Drawing.Point(0, 0);
            this.MapBox.Name = "MapBox";
            this.MapBox.Size = new System.Drawing.Size(506, 284);
            this.MapBox.TabIndex = 0;
            this.MapBox.TabStop = false;
            this.MapBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MapBox_MouseClick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(808, 520);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MRStage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 562);
            this.Controls.Add(this.groupStage);
            this.Controls.Add(this.groupMap);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRStage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stage / Distance Sequence";
            this.VisibleChanged += new System.EventHandler(this.MRStage_VisibleChanged);
            this.groupStage.ResumeLayout(false);
            this.groupStage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMotorX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axMotorY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axMG17System1)).EndInit();
            this.groupMap.ResumeLayout(false);
            this.groupMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSubX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSubY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMapX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMapY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisSPEA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MapBox)).EndInit();
            this.panel_Map.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
