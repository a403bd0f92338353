namespace ValteVio.popup
{
    partial class MATDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbWavelength;
        private System.Windows.Forms.ListView listMat;
        private System.Windows.Forms.ColumnHeader Material;
        private System.Windows.Forms.ColumnHeader Wavelength;
        private System.Windows.Forms.ColumnHeader Difference;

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
            this.lbWavelength = new System.Windows.Forms.Label();
            this.listMat = new System.Windows.Forms.ListView();
            this.Material = new System.Windows.Forms.ColumnHeader();
            this.Wavelength = new System.Windows.Forms.ColumnHeader();
            this.Difference = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lbWavelength
            // 
            this.lbWavelength.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbWavelength.Location = new System.Drawing.Point(0, 0);
            this.lbWavelength.Name = "lbWavelength";
            this.lbWavelength.Padding = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.lbWavelength.Size = new System.Drawing.Size(334, 28);
            this.lbWavelength.TabIndex = 0;
            this.lbWavelength.Text = "Wavelength : -";
            // 
            // listMat
            // 
            this.listMat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Material,
            this.Wavelength,
            this.Difference});
            this.listMat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMat.FullRowSelect = true;
            this.listMat.GridLines = true;
            this.listMat.Location = new System.Drawing.Point(0, 28);
            this.listMat.MultiSelect = false;
            this.listMat.Name = "listMat";
            this.listMat.Size = new System.Drawing.Size(334, 253);
            this.listMat.TabIndex = 1;
            this.listMat.UseCompatibleStateImageBehavior = false;
            this.listMat.View = System.Windows.Forms.View.Details;
            this.listMat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMat_MouseDoubleClick);
            // 
            // Material
            // 
            this.Material.Text = "Material";
            this.Material.Width = 125;
            // 
            // Wavelength
            // 
            this.Wavelength.Text = "Wavelength(nm)";
            this.Wavelength.Width = 115;
            // 
            // Difference
            // 
            this.Difference.Text = "Δ(nm)";
            this.Difference.Width = 70;
            // 
            // MATDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 281);
            this.Controls.Add(this.listMat);
            this.Controls.Add(this.lbWavelength);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "MATDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Material Library";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
