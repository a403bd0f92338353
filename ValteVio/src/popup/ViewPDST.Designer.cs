namespace ValteVio.popup
{
    partial class ViewPDST
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listPD;
        private System.Windows.Forms.ColumnHeader PD;
        private System.Windows.Forms.ColumnHeader Wavelength;
        private System.Windows.Forms.ColumnHeader Intensity;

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
            this.listPD = new System.Windows.Forms.ListView();
            this.PD = new System.Windows.Forms.ColumnHeader();
            this.Wavelength = new System.Windows.Forms.ColumnHeader();
            this.Intensity = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listPD
            // 
            this.listPD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PD,
            this.Wavelength,
            this.Intensity});
            this.listPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPD.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listPD.FullRowSelect = true;
            this.listPD.GridLines = true;
            this.listPD.Location = new System.Drawing.Point(0, 0);
            this.listPD.Name = "listPD";
            this.listPD.Size = new System.Drawing.Size(344, 301);
            this.listPD.TabIndex = 0;
            this.listPD.UseCompatibleStateImageBehavior = false;
            this.listPD.View = System.Windows.Forms.View.Details;
            // 
            // PD
            // 
            this.PD.Text = "PD";
            this.PD.Width = 70;
            // 
            // Wavelength
            // 
            this.Wavelength.Text = "Wavelength(nm)";
            this.Wavelength.Width = 130;
            // 
            // Intensity
            // 
            this.Intensity.Text = "Intensity";
            this.Intensity.Width = 120;
            // 
            // ViewPDST
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(344, 301);
            this.Controls.Add(this.listPD);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ViewPDST";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Photodiode Intensity";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
