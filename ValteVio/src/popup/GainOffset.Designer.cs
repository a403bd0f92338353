namespace ValteVio.popup
{
    partial class GainOffset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnCancle;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NumericUpDown GainValue;
        private System.Windows.Forms.NumericUpDown OffsetValue;
        private DevExpress.XtraEditors.SimpleButton btnSaveGainOffset;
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
            this.components = new System.ComponentModel.Container();
            this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.OffsetValue = new System.Windows.Forms.NumericUpDown();
            this.btnSaveGainOffset = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.GainValue = new System.Windows.Forms.NumericUpDown();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GainValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancle
            // 
            this.btnCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancle.Location = new System.Drawing.Point(126, 150);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(93, 43);
            this.btnCancle.TabIndex = 5;
            this.btnCancle.Text = "Close";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.OffsetValue);
            this.groupControl1.Location = new System.Drawing.Point(171, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(153, 77);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Offset";
            // 
            // OffsetValue
            // 
            this.OffsetValue.BackColor = System.Drawing.SystemColors.Window;
            this.OffsetValue.Font = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.OffsetValue.Location = new System.Drawing.Point(5, 25);
            this.OffsetValue.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.OffsetValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OffsetValue.Name = "OffsetValue";
            this.OffsetValue.Size = new System.Drawing.Size(140, 43);
            this.OffsetValue.TabIndex = 1;
            this.OffsetValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSaveGainOffset
            // 
            this.btnSaveGainOffset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveGainOffset.Location = new System.Drawing.Point(126, 95);
            this.btnSaveGainOffset.Name = "btnSaveGainOffset";
            this.btnSaveGainOffset.Size = new System.Drawing.Size(93, 43);
            this.btnSaveGainOffset.TabIndex = 4;
            this.btnSaveGainOffset.Text = "SaveEEPROM";
            this.btnSaveGainOffset.Click += new System.EventHandler(this.btnSaveGainOffset_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.GainValue);
            this.groupControl2.Location = new System.Drawing.Point(12, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(153, 77);
            this.groupControl2.TabIndex = 6;
            this.groupControl2.Text = "Gain";
            // 
            // GainValue
            // 
            this.GainValue.BackColor = System.Drawing.SystemColors.Window;
            this.GainValue.Font = new System.Drawing.Font("맑은 고딕", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GainValue.Location = new System.Drawing.Point(5, 25);
            this.GainValue.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.GainValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.GainValue.Name = "GainValue";
            this.GainValue.Size = new System.Drawing.Size(140, 43);
            this.GainValue.TabIndex = 1;
            this.GainValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GainOffset
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(356, 201);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.btnSaveGainOffset);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnCancle);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GainOffset";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Gain/Offset ";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OffsetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GainValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
