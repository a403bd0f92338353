namespace ValteVio.popup {
    partial class ColorParam {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.SelColorValue = new System.Windows.Forms.ListView();
            this.btnValueDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnValueAdd = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ListColorValue = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.SelColorValue);
            this.groupControl3.Location = new System.Drawing.Point(281, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(189, 244);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "Selected Color Value";
            // 
            // SelColorValue
            // 
            this.SelColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelColorValue.FullRowSelect = true;
            this.SelColorValue.HideSelection = false;
            this.SelColorValue.Location = new System.Drawing.Point(2, 22);
            this.SelColorValue.Name = "SelColorValue";
            this.SelColorValue.Size = new System.Drawing.Size(185, 220);
            this.SelColorValue.TabIndex = 0;
            this.SelColorValue.UseCompatibleStateImageBehavior = false;
            this.SelColorValue.View = System.Windows.Forms.View.List;
            // 
            // btnValueDel
            // 
            this.btnValueDel.Image = global::ValteVio.Properties.Resources.arrow_r_24;
            this.btnValueDel.Location = new System.Drawing.Point(208, 146);
            this.btnValueDel.Name = "btnValueDel";
            this.btnValueDel.Size = new System.Drawing.Size(69, 30);
            this.btnValueDel.TabIndex = 12;
            this.btnValueDel.Text = "Del";
            this.btnValueDel.Click += new System.EventHandler(this.btnValueDel_Click);
            // 
            // btnValueAdd
            // 
            this.btnValueAdd.Image = global::ValteVio.Properties.Resources.arrow_24;
            this.btnValueAdd.Location = new System.Drawing.Point(208, 110);
            this.btnValueAdd.Name = "btnValueAdd";
            this.btnValueAdd.Size = new System.Drawing.Size(69, 30);
            this.btnValueAdd.TabIndex = 13;
            this.btnValueAdd.Text = "Add";
            this.btnValueAdd.Click += new System.EventHandler(this.btnValueAdd_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.ListColorValue);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(189, 246);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Color Value List";
            // 
            // ListColorValue
            // 
            this.ListColorValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListColorValue.FullRowSelect = true;
            this.ListColorValue.HideSelection = false;
            this.ListColorValue.Location = new System.Drawing.Point(2, 22);
            this.ListColorValue.Name = "ListColorValue";
            this.ListColorValue.Size = new System.Drawing.Size(185, 222);
            this.ListColorValue.TabIndex = 0;
            this.ListColorValue.UseCompatibleStateImageBehavior = false;
            this.ListColorValue.View = System.Windows.Forms.View.List;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(283, 265);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 32);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ColorParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(482, 305);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnValueDel);
            this.Controls.Add(this.btnValueAdd);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.Name = "ColorParam";
            this.Text = "ColorParam";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.ListView SelColorValue;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ListView ListColorValue;
        private DevExpress.XtraEditors.SimpleButton btnValueDel;
        private DevExpress.XtraEditors.SimpleButton btnValueAdd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
