namespace ValteVio.popup
{
    partial class DetectorCreate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox strModel;
        private System.Windows.Forms.TextBox strDetector;
        private System.Windows.Forms.TextBox strMonochromator;
        private System.Windows.Forms.NumericUpDown numCOM;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.strModel = new System.Windows.Forms.TextBox();
            this.strDetector = new System.Windows.Forms.TextBox();
            this.strMonochromator = new System.Windows.Forms.TextBox();
            this.numCOM = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.numCOM)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Model";
            // 
            // strModel
            // 
            this.strModel.Location = new System.Drawing.Point(115, 13);
            this.strModel.Name = "strModel";
            this.strModel.Size = new System.Drawing.Size(180, 23);
            this.strModel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Detector";
            // 
            // strDetector
            // 
            this.strDetector.Location = new System.Drawing.Point(115, 44);
            this.strDetector.Name = "strDetector";
            this.strDetector.Size = new System.Drawing.Size(180, 23);
            this.strDetector.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Monochromator";
            // 
            // strMonochromator
            // 
            this.strMonochromator.Location = new System.Drawing.Point(115, 75);
            this.strMonochromator.Name = "strMonochromator";
            this.strMonochromator.Size = new System.Drawing.Size(180, 23);
            this.strMonochromator.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "COM Port";
            // 
            // numCOM
            // 
            this.numCOM.Location = new System.Drawing.Point(115, 106);
            this.numCOM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCOM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCOM.Name = "numCOM";
            this.numCOM.Size = new System.Drawing.Size(80, 23);
            this.numCOM.TabIndex = 7;
            this.numCOM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(129, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DetectorCreate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(307, 187);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.strModel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.strDetector);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.strMonochromator);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numCOM);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetectorCreate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Detector Device";
            ((System.ComponentModel.ISupportInitialize)(this.numCOM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
