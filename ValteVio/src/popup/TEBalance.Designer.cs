namespace ValteVio.popup
{
    partial class TEBalance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.NumericUpDown numTemp;
        private System.Windows.Forms.NumericUpDown numSkim;
        private DevExpress.XtraEditors.SimpleButton btnSetTemp;
        private DevExpress.XtraEditors.SimpleButton btnBalance;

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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.numTemp = new System.Windows.Forms.NumericUpDown();
            this.btnSetTemp = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.numSkim = new System.Windows.Forms.NumericUpDown();
            this.btnBalance = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTemp)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkim)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.numTemp);
            this.groupControl1.Controls.Add(this.btnSetTemp);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(220, 70);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "TE Cooler Temperature (℃)";
            // 
            // numTemp
            // 
            this.numTemp.DecimalPlaces = 1;
            this.numTemp.Location = new System.Drawing.Point(8, 30);
            this.numTemp.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numTemp.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numTemp.Name = "numTemp";
            this.numTemp.Size = new System.Drawing.Size(110, 23);
            this.numTemp.TabIndex = 0;
            // 
            // btnSetTemp
            // 
            this.btnSetTemp.Location = new System.Drawing.Point(130, 27);
            this.btnSetTemp.Name = "btnSetTemp";
            this.btnSetTemp.Size = new System.Drawing.Size(80, 30);
            this.btnSetTemp.TabIndex = 1;
            this.btnSetTemp.Text = "Set";
            this.btnSetTemp.Click += new System.EventHandler(this.btnSetTemp_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.numSkim);
            this.groupControl2.Controls.Add(this.btnBalance);
            this.groupControl2.Location = new System.Drawing.Point(12, 90);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(220, 70);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Balance (Global Skim)";
            // 
            // numSkim
            // 
            this.numSkim.Location = new System.Drawing.Point(8, 30);
            this.numSkim.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSkim.Name = "numSkim";
            this.numSkim.Size = new System.Drawing.Size(110, 23);
            this.numSkim.TabIndex = 0;
            // 
            // btnBalance
            // 
            this.btnBalance.Location = new System.Drawing.Point(130, 27);
            this.btnBalance.Name = "btnBalance";
            this.btnBalance.Size = new System.Drawing.Size(80, 30);
            this.btnBalance.TabIndex = 1;
            this.btnBalance.Text = "Balance";
            this.btnBalance.Click += new System.EventHandler(this.btnBalance_Click);
            // 
            // TEBalance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(244, 172);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TEBalance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TE / Balance";
            this.Load += new System.EventHandler(this.TEBalance_Load);
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTemp)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSkim)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
