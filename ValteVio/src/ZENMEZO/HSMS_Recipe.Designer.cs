namespace ValteVio.ZENMEZO
{
    partial class HSMS_Recipe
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.RcpTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.DGVPPID = new System.Windows.Forms.DataGridView();
            this.btnAddPPID = new System.Windows.Forms.Button();
            this.btnDelPPID = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RcpTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPPID)).BeginInit();
            this.SuspendLayout();
            // 
            // RcpTabControl
            // 
            this.RcpTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RcpTabControl.Location = new System.Drawing.Point(308, 68);
            this.RcpTabControl.Name = "RcpTabControl";
            this.RcpTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.RcpTabControl.Size = new System.Drawing.Size(584, 501);
            this.RcpTabControl.TabIndex = 0;
            this.RcpTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.RcpTabControl_SelectedPageChanged);
            // 
            // DGVPPID
            // 
            this.DGVPPID.AllowUserToAddRows = false;
            this.DGVPPID.AllowUserToDeleteRows = false;
            this.DGVPPID.AllowUserToResizeColumns = false;
            this.DGVPPID.AllowUserToResizeRows = false;
            this.DGVPPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DGVPPID.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGVPPID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DGVPPID.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.DGVPPID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGVPPID.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DGVPPID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVPPID.ColumnHeadersHeight = 20;
            this.DGVPPID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVPPID.Location = new System.Drawing.Point(3, 104);
            this.DGVPPID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DGVPPID.MultiSelect = false;
            this.DGVPPID.Name = "DGVPPID";
            this.DGVPPID.ReadOnly = true;
            this.DGVPPID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGVPPID.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.DGVPPID.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DGVPPID.RowTemplate.Height = 23;
            this.DGVPPID.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPPID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVPPID.Size = new System.Drawing.Size(299, 464);
            this.DGVPPID.TabIndex = 12;
            this.DGVPPID.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPPID_CellClick);
            // 
            // btnAddPPID
            // 
            this.btnAddPPID.Image = global::ValteVio.Properties.Resources.add;
            this.btnAddPPID.Location = new System.Drawing.Point(3, 68);
            this.btnAddPPID.Name = "btnAddPPID";
            this.btnAddPPID.Size = new System.Drawing.Size(150, 36);
            this.btnAddPPID.TabIndex = 13;
            this.btnAddPPID.Text = "Create PPID";
            this.btnAddPPID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPPID.UseVisualStyleBackColor = true;
            this.btnAddPPID.Click += new System.EventHandler(this.btnAddPPID_Click);
            // 
            // btnDelPPID
            // 
            this.btnDelPPID.Image = global::ValteVio.Properties.Resources.delete;
            this.btnDelPPID.Location = new System.Drawing.Point(152, 68);
            this.btnDelPPID.Name = "btnDelPPID";
            this.btnDelPPID.Size = new System.Drawing.Size(150, 36);
            this.btnDelPPID.TabIndex = 13;
            this.btnDelPPID.Text = "Delete PPID";
            this.btnDelPPID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelPPID.UseVisualStyleBackColor = true;
            this.btnDelPPID.Click += new System.EventHandler(this.btnDelPPID_Click);
            // 
            // HSMS_Recipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelPPID);
            this.Controls.Add(this.btnAddPPID);
            this.Controls.Add(this.DGVPPID);
            this.Controls.Add(this.RcpTabControl);
            this.Name = "HSMS_Recipe";
            this.Size = new System.Drawing.Size(895, 572);
            this.Load += new System.EventHandler(this.HSMS_Recipe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RcpTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPPID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl RcpTabControl;
        private System.Windows.Forms.Button btnAddPPID;
        private System.Windows.Forms.Button btnDelPPID;
        public System.Windows.Forms.DataGridView DGVPPID;
    }
}
