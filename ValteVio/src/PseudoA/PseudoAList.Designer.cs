namespace ValteVio.PseudoA
{
    partial class PseudoAList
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

        private void InitializeComponent()
        {
            this.btnAddPseudoA = new System.Windows.Forms.Button();
            this.btnDellPseudoA = new System.Windows.Forms.Button();
            this.PseudoList = new ListViewEmbeddedControls.ListViewEx();
            this.SuspendLayout();
            // 
            // btnAddPseudoA
            // 
            this.btnAddPseudoA.AutoSize = true;
            this.btnAddPseudoA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddPseudoA.FlatAppearance.BorderSize = 0;
            this.btnAddPseudoA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPseudoA.Image = global::ValteVio.Properties.Resources.New_Document;
            this.btnAddPseudoA.Location = new System.Drawing.Point(270, 12);
            this.btnAddPseudoA.Name = "btnAddPseudoA";
            this.btnAddPseudoA.Size = new System.Drawing.Size(38, 38);
            this.btnAddPseudoA.TabIndex = 14;
            this.btnAddPseudoA.UseVisualStyleBackColor = true;
            this.btnAddPseudoA.Click += new System.EventHandler(this.btnAddPseudoA_Click);
            // 
            // btnDellPseudoA
            // 
            this.btnDellPseudoA.AutoSize = true;
            this.btnDellPseudoA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDellPseudoA.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.btnDellPseudoA.FlatAppearance.BorderSize = 0;
            this.btnDellPseudoA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDellPseudoA.Image = global::ValteVio.Properties.Resources.Remove_Document;
            this.btnDellPseudoA.Location = new System.Drawing.Point(304, 12);
            this.btnDellPseudoA.Name = "btnDellPseudoA";
            this.btnDellPseudoA.Size = new System.Drawing.Size(38, 38);
            this.btnDellPseudoA.TabIndex = 14;
            this.btnDellPseudoA.UseVisualStyleBackColor = false;
            // 
            // PseudoList
            // 
            this.PseudoList.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PseudoList.Location = new System.Drawing.Point(25, 56);
            this.PseudoList.Name = "PseudoList";
            this.PseudoList.Size = new System.Drawing.Size(311, 239);
            this.PseudoList.TabIndex = 0;
            this.PseudoList.UseCompatibleStateImageBehavior = false;
            this.PseudoList.View = System.Windows.Forms.View.List;
            this.PseudoList.DoubleClick += new System.EventHandler(this.PseudoList_DoubleClick);
            // 
            // PseudoAList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(356, 313);
            this.Controls.Add(this.btnDellPseudoA);
            this.Controls.Add(this.btnAddPseudoA);
            this.Controls.Add(this.PseudoList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PseudoAList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pseudo Actinometry List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListViewEmbeddedControls.ListViewEx PseudoList;
        private System.Windows.Forms.Button btnAddPseudoA;
        private System.Windows.Forms.Button btnDellPseudoA;
    }
}
