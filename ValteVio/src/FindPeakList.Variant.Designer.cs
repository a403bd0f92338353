namespace ValteVio
{
    partial class FindPeakList
    {
        public System.Windows.Forms.ListView PeakView;
        private System.Windows.Forms.ColumnHeader ListHeaderNo;
        private System.Windows.Forms.ColumnHeader ListHeaderPixel;
        private System.Windows.Forms.ColumnHeader ListHeaderWL;
        private System.Windows.Forms.ColumnHeader ListHeaderRelative;
        private System.Windows.Forms.ColumnHeader ListHeaderFWHM;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PeakView = new System.Windows.Forms.ListView();
            this.ListHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderPixel = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderWL = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderRelative = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderFWHM = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // PeakView
            // 
            this.PeakView.BackColor = System.Drawing.SystemColors.Window;
            this.PeakView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ListHeaderNo,
            this.ListHeaderPixel,
            this.ListHeaderWL,
            this.ListHeaderFWHM,
            this.ListHeaderRelative});
            this.PeakView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PeakView.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PeakView.FullRowSelect = true;
            this.PeakView.GridLines = true;
            this.PeakView.HideSelection = false;
            this.PeakView.Location = new System.Drawing.Point(0, 0);
            this.PeakView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PeakView.MultiSelect = false;
            this.PeakView.Name = "PeakView";
            this.PeakView.Size = new System.Drawing.Size(295, 375);
            this.PeakView.TabIndex = 0;
            this.PeakView.TileSize = new System.Drawing.Size(10, 10);
            this.PeakView.UseCompatibleStateImageBehavior = false;
            this.PeakView.View = System.Windows.Forms.View.Details;
            this.PeakView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.PeakView_ItemSelectionChanged);
            this.PeakView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PeakView_MouseDoubleClick);
            // 
            // ListHeaderNo
            // 
            this.ListHeaderNo.Text = "No";
            this.ListHeaderNo.Width = 37;
            // 
            // ListHeaderPixel
            // 
            this.ListHeaderPixel.Text = "Pixel";
            this.ListHeaderPixel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderPixel.Width = 67;
            // 
            // ListHeaderWL
            // 
            this.ListHeaderWL.Text = "WL";
            this.ListHeaderWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderWL.Width = 62;
            // 
            // ListHeaderRelative
            // 
            this.ListHeaderRelative.Text = "Relative";
            this.ListHeaderRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderRelative.Width = 65;
            // 
            // ListHeaderFWHM
            // 
            this.ListHeaderFWHM.Text = "FWHM";
            // 
            // FindPeakList
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(295, 375);
            this.Controls.Add(this.PeakView);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindPeakList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Find Peak List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindPeakList_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
