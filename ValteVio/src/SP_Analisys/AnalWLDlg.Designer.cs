namespace ValteVio.SP_Analisys
{
    partial class AnalWLDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalWLDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.strWLName = new System.Windows.Forms.TextBox();
            this.WLValue = new System.Windows.Forms.NumericUpDown();
            this.strDescription = new System.Windows.Forms.TextBox();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.bWL_list = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.SelSource = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.WLValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Wavelength(nm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Description";
            // 
            // strWLName
            // 
            this.strWLName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strWLName.Location = new System.Drawing.Point(130, 19);
            this.strWLName.Name = "strWLName";
            this.strWLName.Size = new System.Drawing.Size(133, 23);
            this.strWLName.TabIndex = 1;
            // 
            // WLValue
            // 
            this.WLValue.DecimalPlaces = 1;
            this.WLValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.WLValue.Location = new System.Drawing.Point(130, 79);
            this.WLValue.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.WLValue.Name = "WLValue";
            this.WLValue.Size = new System.Drawing.Size(96, 23);
            this.WLValue.TabIndex = 2;
            this.WLValue.Enter += new System.EventHandler(this.WLValue_Enter);
            // 
            // strDescription
            // 
            this.strDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strDescription.Location = new System.Drawing.Point(23, 127);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(238, 63);
            this.strDescription.TabIndex = 3;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 196);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(99, 196);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // bWL_list
            // 
            this.bWL_list.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bWL_list.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bWL_list.Image = global::ValteVio.Properties.Resources.list;
            this.bWL_list.Location = new System.Drawing.Point(232, 79);
            this.bWL_list.Name = "bWL_list";
            this.bWL_list.Size = new System.Drawing.Size(31, 23);
            this.bWL_list.TabIndex = 6;
            this.bWL_list.Click += new System.EventHandler(this.bWL_list_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(72, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Source";
            // 
            // SelSource
            // 
            this.SelSource.FormattingEnabled = true;
            this.SelSource.Items.AddRange(new object[] {
            "Spectrum",
            "T/R",
            "Absorption"});
            this.SelSource.Location = new System.Drawing.Point(130, 49);
            this.SelSource.Name = "SelSource";
            this.SelSource.Size = new System.Drawing.Size(96, 23);
            this.SelSource.TabIndex = 7;
            // 
            // AnalWLDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(275, 228);
            this.Controls.Add(this.SelSource);
            this.Controls.Add(this.bWL_list);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.WLValue);
            this.Controls.Add(this.strWLName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalWLDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Wavelength";
            ((System.ComponentModel.ISupportInitialize)(this.WLValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
