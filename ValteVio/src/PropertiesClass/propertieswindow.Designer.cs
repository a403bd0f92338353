namespace ValteVio.PropertiesClass
{
    partial class PropertiesWindow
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DevProperties_bb = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.DevProperties = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.DevProperties_bb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // DevProperties_bb
            // 
            this.DevProperties_bb.BackColor = System.Drawing.SystemColors.Control;
            this.DevProperties_bb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DevProperties_bb.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DevProperties_bb.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.DevProperties_bb.HelpType = DevComponents.DotNetBar.ePropertyGridHelpType.Both;
            this.DevProperties_bb.Location = new System.Drawing.Point(0, 0);
            this.DevProperties_bb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevProperties_bb.Name = "DevProperties_bb";
            this.DevProperties_bb.PropertySort = DevComponents.DotNetBar.ePropertySort.Categorized;
            this.DevProperties_bb.Size = new System.Drawing.Size(292, 488);
            this.DevProperties_bb.TabIndex = 1;
            this.DevProperties_bb.Text = "advPropertyGrid1";
            // 
            // DevProperties
            // 
            this.DevProperties.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DevProperties.Location = new System.Drawing.Point(0, 0);
            this.DevProperties.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevProperties.Name = "DevProperties";
            this.DevProperties.OptionsMenu.EnableContextMenu = true;
            this.DevProperties.Size = new System.Drawing.Size(267, 305);
            this.DevProperties.TabIndex = 2;
            // 
            // PropertiesWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DevProperties_bb);
            this.Controls.Add(this.DevProperties);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PropertiesWindow";
            this.Size = new System.Drawing.Size(292, 488);
            ((System.ComponentModel.ISupportInitialize)(this.DevProperties_bb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.AdvPropertyGrid DevProperties_bb;
        private DevExpress.XtraVerticalGrid.PropertyGridControl DevProperties;
    }
}
