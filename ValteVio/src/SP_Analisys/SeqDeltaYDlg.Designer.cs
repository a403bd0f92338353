namespace ValteVio.SP_Analisys
{
    partial class SeqDeltaYDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqDeltaYDlg));
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.TimeOptionTestCnt = new System.Windows.Forms.NumericUpDown();
            this.cbParamList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.RdwithinTh = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.SatisfactionCnt = new System.Windows.Forms.NumericUpDown();
            this.rdRefpercentY = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.RdBeyondTh = new DevExpress.XtraEditors.CheckEdit();
            this.ThresholdDeltaY = new System.Windows.Forms.NumericUpDown();
            this.rdRefYUnit = new DevExpress.XtraEditors.CheckEdit();
            this.RdTimeOptionExpire = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.RdTimeOptionSample = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.RdTimeOptionContinue = new DevExpress.XtraEditors.CheckEdit();
            this.RdTimeOptionSec = new DevExpress.XtraEditors.CheckEdit();
            this.checkDspProgress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.TimeOptionTestCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdwithinTh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SatisfactionCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdRefpercentY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdBeyondTh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdDeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdRefYUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionExpire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionContinue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionSec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.Location = new System.Drawing.Point(406, 310);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 14;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(305, 310);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 13;
            this.bCancel.Text = "Cancel";
            // 
            // TimeOptionTestCnt
            // 
            this.TimeOptionTestCnt.Location = new System.Drawing.Point(115, 32);
            this.TimeOptionTestCnt.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.TimeOptionTestCnt.Name = "TimeOptionTestCnt";
            this.TimeOptionTestCnt.Size = new System.Drawing.Size(85, 23);
            this.TimeOptionTestCnt.TabIndex = 8;
            this.TimeOptionTestCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbParamList
            // 
            this.cbParamList.FormattingEnabled = true;
            this.cbParamList.Location = new System.Drawing.Point(121, 29);
            this.cbParamList.Name = "cbParamList";
            this.cbParamList.Size = new System.Drawing.Size(312, 23);
            this.cbParamList.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(17, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Parameters";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(213, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 15);
            this.label9.TabIndex = 21;
            this.label9.Text = "Satisfied Tests in a Row";
            // 
            // RdwithinTh
            // 
            this.RdwithinTh.Location = new System.Drawing.Point(336, 56);
            this.RdwithinTh.Name = "RdwithinTh";
            this.RdwithinTh.Properties.Caption = "Within Threshold";
            this.RdwithinTh.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdwithinTh.Properties.RadioGroupIndex = 1;
            this.RdwithinTh.Size = new System.Drawing.Size(119, 19);
            this.RdwithinTh.TabIndex = 15;
            this.RdwithinTh.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(9, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 15);
            this.label8.TabIndex = 20;
            this.label8.Text = "Satisfaction Count";
            // 
            // SatisfactionCnt
            // 
            this.SatisfactionCnt.Location = new System.Drawing.Point(115, 73);
            this.SatisfactionCnt.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SatisfactionCnt.Name = "SatisfactionCnt";
            this.SatisfactionCnt.Size = new System.Drawing.Size(85, 23);
            this.SatisfactionCnt.TabIndex = 7;
            this.SatisfactionCnt.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // rdRefpercentY
            // 
            this.rdRefpercentY.Location = new System.Drawing.Point(336, 31);
            this.rdRefpercentY.Name = "rdRefpercentY";
            this.rdRefpercentY.Properties.Caption = "% of initial Y-Value";
            this.rdRefpercentY.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdRefpercentY.Properties.RadioGroupIndex = 0;
            this.rdRefpercentY.Size = new System.Drawing.Size(129, 19);
            this.rdRefpercentY.TabIndex = 15;
            this.rdRefpercentY.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 15);
            this.label7.TabIndex = 16;
            this.label7.Text = "Satisfied if Delta-Y Change is";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 15);
            this.label6.TabIndex = 15;
            this.label6.Text = "Delta-Y Threshold";
            // 
            // RdBeyondTh
            // 
            this.RdBeyondTh.EditValue = true;
            this.RdBeyondTh.Location = new System.Drawing.Point(212, 56);
            this.RdBeyondTh.Name = "RdBeyondTh";
            this.RdBeyondTh.Properties.Caption = "Beyond Threshold";
            this.RdBeyondTh.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdBeyondTh.Properties.RadioGroupIndex = 1;
            this.RdBeyondTh.Size = new System.Drawing.Size(127, 19);
            this.RdBeyondTh.TabIndex = 15;
            // 
            // ThresholdDeltaY
            // 
            this.ThresholdDeltaY.Location = new System.Drawing.Point(115, 28);
            this.ThresholdDeltaY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ThresholdDeltaY.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.ThresholdDeltaY.Name = "ThresholdDeltaY";
            this.ThresholdDeltaY.Size = new System.Drawing.Size(85, 23);
            this.ThresholdDeltaY.TabIndex = 2;
            this.ThresholdDeltaY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdRefYUnit
            // 
            this.rdRefYUnit.EditValue = true;
            this.rdRefYUnit.Location = new System.Drawing.Point(211, 31);
            this.rdRefYUnit.Name = "rdRefYUnit";
            this.rdRefYUnit.Properties.Caption = "Y-Units";
            this.rdRefYUnit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdRefYUnit.Properties.RadioGroupIndex = 0;
            this.rdRefYUnit.Size = new System.Drawing.Size(75, 19);
            this.rdRefYUnit.TabIndex = 15;
            // 
            // RdTimeOptionExpire
            // 
            this.RdTimeOptionExpire.Location = new System.Drawing.Point(336, 57);
            this.RdTimeOptionExpire.Name = "RdTimeOptionExpire";
            this.RdTimeOptionExpire.Properties.Caption = "When time expires";
            this.RdTimeOptionExpire.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdTimeOptionExpire.Properties.RadioGroupIndex = 3;
            this.RdTimeOptionExpire.Size = new System.Drawing.Size(129, 19);
            this.RdTimeOptionExpire.TabIndex = 15;
            this.RdTimeOptionExpire.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Test Satisfaction";
            // 
            // RdTimeOptionSample
            // 
            this.RdTimeOptionSample.Location = new System.Drawing.Point(336, 32);
            this.RdTimeOptionSample.Name = "RdTimeOptionSample";
            this.RdTimeOptionSample.Properties.Caption = "Samples";
            this.RdTimeOptionSample.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdTimeOptionSample.Properties.RadioGroupIndex = 2;
            this.RdTimeOptionSample.Size = new System.Drawing.Size(75, 19);
            this.RdTimeOptionSample.TabIndex = 15;
            this.RdTimeOptionSample.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Test Every";
            // 
            // RdTimeOptionContinue
            // 
            this.RdTimeOptionContinue.EditValue = true;
            this.RdTimeOptionContinue.Location = new System.Drawing.Point(211, 57);
            this.RdTimeOptionContinue.Name = "RdTimeOptionContinue";
            this.RdTimeOptionContinue.Properties.Caption = "Continuously";
            this.RdTimeOptionContinue.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdTimeOptionContinue.Properties.RadioGroupIndex = 3;
            this.RdTimeOptionContinue.Size = new System.Drawing.Size(104, 19);
            this.RdTimeOptionContinue.TabIndex = 15;
            // 
            // RdTimeOptionSec
            // 
            this.RdTimeOptionSec.EditValue = true;
            this.RdTimeOptionSec.Location = new System.Drawing.Point(211, 32);
            this.RdTimeOptionSec.Name = "RdTimeOptionSec";
            this.RdTimeOptionSec.Properties.Caption = "Seconds";
            this.RdTimeOptionSec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.RdTimeOptionSec.Properties.RadioGroupIndex = 2;
            this.RdTimeOptionSec.Size = new System.Drawing.Size(75, 19);
            this.RdTimeOptionSec.TabIndex = 15;
            // 
            // checkDspProgress
            // 
            this.checkDspProgress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkDspProgress.BackgroundStyle.Class = "";
            this.checkDspProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkDspProgress.Checked = true;
            this.checkDspProgress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDspProgress.CheckValue = "Y";
            this.checkDspProgress.Location = new System.Drawing.Point(120, 57);
            this.checkDspProgress.Name = "checkDspProgress";
            this.checkDspProgress.Size = new System.Drawing.Size(123, 23);
            this.checkDspProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkDspProgress.TabIndex = 1;
            this.checkDspProgress.Text = "Display progress";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkDspProgress);
            this.groupControl1.Controls.Add(this.cbParamList);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new System.Drawing.Point(15, 11);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(470, 83);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Setting Parameter";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label9);
            this.groupControl2.Controls.Add(this.RdwithinTh);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.label8);
            this.groupControl2.Controls.Add(this.rdRefYUnit);
            this.groupControl2.Controls.Add(this.SatisfactionCnt);
            this.groupControl2.Controls.Add(this.ThresholdDeltaY);
            this.groupControl2.Controls.Add(this.rdRefpercentY);
            this.groupControl2.Controls.Add(this.RdBeyondTh);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Location = new System.Drawing.Point(15, 103);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(470, 107);
            this.groupControl2.TabIndex = 15;
            this.groupControl2.Text = "Delta Y Setting";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.RdTimeOptionExpire);
            this.groupControl3.Controls.Add(this.label2);
            this.groupControl3.Controls.Add(this.label4);
            this.groupControl3.Controls.Add(this.RdTimeOptionSec);
            this.groupControl3.Controls.Add(this.RdTimeOptionSample);
            this.groupControl3.Controls.Add(this.TimeOptionTestCnt);
            this.groupControl3.Controls.Add(this.RdTimeOptionContinue);
            this.groupControl3.Location = new System.Drawing.Point(15, 220);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(470, 84);
            this.groupControl3.TabIndex = 16;
            this.groupControl3.Text = "Timing Option";
            // 
            // SeqDeltaYDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(497, 342);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.bOK);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqDeltaYDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Delta-Y Detection";
            ((System.ComponentModel.ISupportInitialize)(this.TimeOptionTestCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdwithinTh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SatisfactionCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdRefpercentY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdBeyondTh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdDeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdRefYUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionExpire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionContinue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdTimeOptionSec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bCancel;
        public DevExpress.XtraEditors.SimpleButton bOK;
        public System.Windows.Forms.NumericUpDown TimeOptionTestCnt;
        public System.Windows.Forms.ComboBox cbParamList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown ThresholdDeltaY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown SatisfactionCnt;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkDspProgress;
        public DevExpress.XtraEditors.CheckEdit rdRefYUnit;
        public DevExpress.XtraEditors.CheckEdit rdRefpercentY;
        public DevExpress.XtraEditors.CheckEdit RdBeyondTh;
        public DevExpress.XtraEditors.CheckEdit RdwithinTh;
        public DevExpress.XtraEditors.CheckEdit RdTimeOptionSec;
        public DevExpress.XtraEditors.CheckEdit RdTimeOptionContinue;
        public DevExpress.XtraEditors.CheckEdit RdTimeOptionSample;
        public DevExpress.XtraEditors.CheckEdit RdTimeOptionExpire;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
    }
}
