namespace ValteVio.SP_Analisys
{
    partial class SeqPosSeqDlg
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqPosSeqDlg));
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.cbPosSeqList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.DSTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labledir = new DevComponents.DotNetBar.LabelX();
            this.lableName = new DevComponents.DotNetBar.LabelX();
            this.bSelDir = new DevComponents.DotNetBar.ButtonX();
            this.checkSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.strName = new System.Windows.Forms.TextBox();
            this.strpath = new System.Windows.Forms.TextBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.cbPosPseudoList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.DSTable)).BeginInit();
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
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bOK.Location = new System.Drawing.Point(24, 277);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(116, 277);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // cbPosSeqList
            // 
            this.cbPosSeqList.DisplayMember = "Text";
            this.cbPosSeqList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPosSeqList.FormattingEnabled = true;
            this.cbPosSeqList.ItemHeight = 17;
            this.cbPosSeqList.Location = new System.Drawing.Point(11, 32);
            this.cbPosSeqList.Name = "cbPosSeqList";
            this.cbPosSeqList.Size = new System.Drawing.Size(117, 23);
            this.cbPosSeqList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPosSeqList.TabIndex = 10;
            this.cbPosSeqList.SelectedIndexChanged += new System.EventHandler(this.cbPosSeqList_SelectedIndexChanged);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Location = new System.Drawing.Point(134, 31);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(59, 75);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // DSTable
            // 
            this.DSTable.AllowUserToResizeColumns = false;
            this.DSTable.AllowUserToResizeRows = false;
            this.DSTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DSTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DSTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.DSTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DSTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(232)))), ((int)(((byte)(241)))));
            this.DSTable.Location = new System.Drawing.Point(2, 22);
            this.DSTable.Name = "DSTable";
            this.DSTable.RowHeadersVisible = false;
            this.DSTable.RowTemplate.Height = 23;
            this.DSTable.Size = new System.Drawing.Size(200, 264);
            this.DSTable.TabIndex = 0;
            this.DSTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DSTable_CellValueChanged);
            this.DSTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DSTable_DataError);
            // 
            // labledir
            // 
            this.labledir.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labledir.BackgroundStyle.Class = "";
            this.labledir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labledir.Location = new System.Drawing.Point(10, 47);
            this.labledir.Name = "labledir";
            this.labledir.Size = new System.Drawing.Size(70, 21);
            this.labledir.TabIndex = 15;
            this.labledir.Text = "Directory";
            // 
            // lableName
            // 
            this.lableName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lableName.BackgroundStyle.Class = "";
            this.lableName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lableName.Location = new System.Drawing.Point(11, 98);
            this.lableName.Name = "lableName";
            this.lableName.Size = new System.Drawing.Size(70, 22);
            this.lableName.TabIndex = 15;
            this.lableName.Text = "File Name";
            // 
            // bSelDir
            // 
            this.bSelDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bSelDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bSelDir.Image = global::ValteVio.Properties.Resources.folder;
            this.bSelDir.Location = new System.Drawing.Point(153, 68);
            this.bSelDir.Name = "bSelDir";
            this.bSelDir.Size = new System.Drawing.Size(39, 23);
            this.bSelDir.TabIndex = 14;
            this.bSelDir.Click += new System.EventHandler(this.bSelDir_Click);
            // 
            // checkSave
            // 
            this.checkSave.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkSave.BackgroundStyle.Class = "";
            this.checkSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkSave.Location = new System.Drawing.Point(7, 23);
            this.checkSave.Name = "checkSave";
            this.checkSave.Size = new System.Drawing.Size(191, 21);
            this.checkSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkSave.TabIndex = 0;
            this.checkSave.Text = "Spatial Distribution Data Save";
            this.checkSave.CheckedChanged += new System.EventHandler(this.checkSave_CheckedChanged);
            // 
            // strName
            // 
            this.strName.Location = new System.Drawing.Point(87, 98);
            this.strName.Name = "strName";
            this.strName.Size = new System.Drawing.Size(105, 23);
            this.strName.TabIndex = 13;
            // 
            // strpath
            // 
            this.strpath.Location = new System.Drawing.Point(11, 68);
            this.strpath.Name = "strpath";
            this.strpath.Size = new System.Drawing.Size(137, 23);
            this.strpath.TabIndex = 13;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelX1);
            this.groupControl1.Controls.Add(this.cbPosPseudoList);
            this.groupControl1.Controls.Add(this.cbPosSeqList);
            this.groupControl1.Controls.Add(this.btnImport);
            this.groupControl1.Location = new System.Drawing.Point(9, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(202, 117);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "Position Sequence List";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labledir);
            this.groupControl2.Controls.Add(this.strpath);
            this.groupControl2.Controls.Add(this.lableName);
            this.groupControl2.Controls.Add(this.strName);
            this.groupControl2.Controls.Add(this.bSelDir);
            this.groupControl2.Controls.Add(this.checkSave);
            this.groupControl2.Location = new System.Drawing.Point(9, 137);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(202, 132);
            this.groupControl2.TabIndex = 16;
            this.groupControl2.Text = "Option";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.DSTable);
            this.groupControl3.Location = new System.Drawing.Point(217, 14);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(204, 288);
            this.groupControl3.TabIndex = 17;
            this.groupControl3.Text = "Distance Sequence";
            // 
            // cbPosPseudoList
            // 
            this.cbPosPseudoList.DisplayMember = "Text";
            this.cbPosPseudoList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPosPseudoList.FormattingEnabled = true;
            this.cbPosPseudoList.ItemHeight = 17;
            this.cbPosPseudoList.Location = new System.Drawing.Point(11, 83);
            this.cbPosPseudoList.Name = "cbPosPseudoList";
            this.cbPosPseudoList.Size = new System.Drawing.Size(117, 23);
            this.cbPosPseudoList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPosPseudoList.TabIndex = 10;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(10, 61);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(98, 21);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "Pseudo Param";
            // 
            // SeqPosSeqDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(429, 314);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqPosSeqDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Position sequence";
            ((System.ComponentModel.ISupportInitialize)(this.DSTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public DevComponents.DotNetBar.ButtonX bOK;
        
        
        private DevComponents.DotNetBar.ButtonX bCancel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPosSeqList;
        private DevComponents.DotNetBar.ButtonX btnImport;
        public DevComponents.DotNetBar.Controls.DataGridViewX DSTable;
        private DevComponents.DotNetBar.ButtonX bSelDir;
        public System.Windows.Forms.TextBox strpath;
        private DevComponents.DotNetBar.LabelX labledir;
        private DevComponents.DotNetBar.LabelX lableName;
        public System.Windows.Forms.TextBox strName;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkSave;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPosPseudoList;
    }
}
