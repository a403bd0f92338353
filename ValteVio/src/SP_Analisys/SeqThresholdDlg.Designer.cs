namespace ValteVio.SP_Analisys
{
    partial class SeqThresholdDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbParamList = new System.Windows.Forms.ComboBox();
            this.chkOverEtch = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.rdType_Abs = new DevExpress.XtraEditors.CheckEdit();
            this.rdType_Rel = new DevExpress.XtraEditors.CheckEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.rdSatisfaction_G = new DevExpress.XtraEditors.CheckEdit();
            this.rdSatisfaction_L = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.iSatisfacetion_Unit = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.iSatisfacetion_Second = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.iExceptionCount = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbParamList2 = new System.Windows.Forms.ComboBox();
            this.chkOverEtch2 = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.rdType_Abs2 = new DevExpress.XtraEditors.CheckEdit();
            this.rdType_Rel2 = new DevExpress.XtraEditors.CheckEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.rdSatisfaction_G2 = new DevExpress.XtraEditors.CheckEdit();
            this.rdSatisfaction_L2 = new DevExpress.XtraEditors.CheckEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.iSatisfacetion_Unit2 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.iSatisfacetion_Second2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.iExceptionCount2 = new System.Windows.Forms.NumericUpDown();
            this.chktype = new DevExpress.XtraEditors.CheckEdit();
            this.rdType_AND = new DevExpress.XtraEditors.CheckEdit();
            this.rdType_OR = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverEtch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Abs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Rel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_G.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_L.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iExceptionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverEtch2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Abs2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Rel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_G2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_L2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Unit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Second2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iExceptionCount2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chktype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_AND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_OR.Properties)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.Location = new System.Drawing.Point(406, 397);
            this.bOK.Name = "bOK";
            this.bOK.TabIndex = 6;
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(305, 397);
            this.bCancel.Name = "bCancel";
            this.bCancel.TabIndex = 5;
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.Text = "Parameter";
            // 
            // cbParamList
            // 
            this.cbParamList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParamList.FormattingEnabled = true;
            this.cbParamList.Location = new System.Drawing.Point(120, 27);
            this.cbParamList.Name = "cbParamList";
            this.cbParamList.TabIndex = 0;
            this.cbParamList.Size = new System.Drawing.Size(200, 23);
            // 
            // chkOverEtch
            // 
            this.chkOverEtch.Location = new System.Drawing.Point(345, 29);
            this.chkOverEtch.Name = "chkOverEtch";
            this.chkOverEtch.TabIndex = 1;
            this.chkOverEtch.Properties.Caption = "Over Etch";
            this.chkOverEtch.Size = new System.Drawing.Size(100, 19);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.Text = "Type";
            // 
            // rdType_Abs
            // 
            this.rdType_Abs.EditValue = true;
            this.rdType_Abs.Location = new System.Drawing.Point(120, 58);
            this.rdType_Abs.Name = "rdType_Abs";
            this.rdType_Abs.TabIndex = 2;
            this.rdType_Abs.Properties.Caption = "Absolute";
            this.rdType_Abs.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_Abs.Properties.RadioGroupIndex = 0;
            this.rdType_Abs.Size = new System.Drawing.Size(100, 19);
            // 
            // rdType_Rel
            // 
            this.rdType_Rel.Location = new System.Drawing.Point(230, 58);
            this.rdType_Rel.Name = "rdType_Rel";
            this.rdType_Rel.TabIndex = 3;
            this.rdType_Rel.Properties.Caption = "Relative Change";
            this.rdType_Rel.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_Rel.Properties.RadioGroupIndex = 0;
            this.rdType_Rel.Size = new System.Drawing.Size(130, 19);
            this.rdType_Rel.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 15);
            this.label3.Text = "Satisfied if";
            // 
            // rdSatisfaction_G
            // 
            this.rdSatisfaction_G.EditValue = true;
            this.rdSatisfaction_G.Location = new System.Drawing.Point(120, 86);
            this.rdSatisfaction_G.Name = "rdSatisfaction_G";
            this.rdSatisfaction_G.TabIndex = 4;
            this.rdSatisfaction_G.Properties.Caption = "Greater (＞)";
            this.rdSatisfaction_G.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdSatisfaction_G.Properties.RadioGroupIndex = 1;
            this.rdSatisfaction_G.Size = new System.Drawing.Size(100, 19);
            // 
            // rdSatisfaction_L
            // 
            this.rdSatisfaction_L.Location = new System.Drawing.Point(230, 86);
            this.rdSatisfaction_L.Name = "rdSatisfaction_L";
            this.rdSatisfaction_L.TabIndex = 5;
            this.rdSatisfaction_L.Properties.Caption = "Less (＜)";
            this.rdSatisfaction_L.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdSatisfaction_L.Properties.RadioGroupIndex = 1;
            this.rdSatisfaction_L.Size = new System.Drawing.Size(100, 19);
            this.rdSatisfaction_L.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 15);
            this.label4.Text = "Threshold";
            // 
            // iSatisfacetion_Unit
            // 
            this.iSatisfacetion_Unit.DecimalPlaces = 3;
            this.iSatisfacetion_Unit.Location = new System.Drawing.Point(120, 113);
            this.iSatisfacetion_Unit.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.iSatisfacetion_Unit.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.iSatisfacetion_Unit.Name = "iSatisfacetion_Unit";
            this.iSatisfacetion_Unit.TabIndex = 6;
            this.iSatisfacetion_Unit.Size = new System.Drawing.Size(100, 23);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(240, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 15);
            this.label5.Text = "Hold Time(s)";
            // 
            // iSatisfacetion_Second
            // 
            this.iSatisfacetion_Second.Location = new System.Drawing.Point(345, 113);
            this.iSatisfacetion_Second.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iSatisfacetion_Second.Name = "iSatisfacetion_Second";
            this.iSatisfacetion_Second.TabIndex = 7;
            this.iSatisfacetion_Second.Size = new System.Drawing.Size(100, 23);
            this.iSatisfacetion_Second.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(12, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 15);
            this.label6.Text = "Exception Count";
            // 
            // iExceptionCount
            // 
            this.iExceptionCount.Location = new System.Drawing.Point(120, 141);
            this.iExceptionCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iExceptionCount.Name = "iExceptionCount";
            this.iExceptionCount.TabIndex = 8;
            this.iExceptionCount.Size = new System.Drawing.Size(100, 23);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(12, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 15);
            this.label7.Text = "Parameter";
            // 
            // cbParamList2
            // 
            this.cbParamList2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParamList2.FormattingEnabled = true;
            this.cbParamList2.Location = new System.Drawing.Point(120, 27);
            this.cbParamList2.Name = "cbParamList2";
            this.cbParamList2.TabIndex = 0;
            this.cbParamList2.Size = new System.Drawing.Size(200, 23);
            // 
            // chkOverEtch2
            // 
            this.chkOverEtch2.Location = new System.Drawing.Point(345, 29);
            this.chkOverEtch2.Name = "chkOverEtch2";
            this.chkOverEtch2.TabIndex = 1;
            this.chkOverEtch2.Properties.Caption = "Over Etch";
            this.chkOverEtch2.Size = new System.Drawing.Size(100, 19);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(12, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.Text = "Type";
            // 
            // rdType_Abs2
            // 
            this.rdType_Abs2.EditValue = true;
            this.rdType_Abs2.Location = new System.Drawing.Point(120, 58);
            this.rdType_Abs2.Name = "rdType_Abs2";
            this.rdType_Abs2.TabIndex = 2;
            this.rdType_Abs2.Properties.Caption = "Absolute";
            this.rdType_Abs2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_Abs2.Properties.RadioGroupIndex = 2;
            this.rdType_Abs2.Size = new System.Drawing.Size(100, 19);
            // 
            // rdType_Rel2
            // 
            this.rdType_Rel2.Location = new System.Drawing.Point(230, 58);
            this.rdType_Rel2.Name = "rdType_Rel2";
            this.rdType_Rel2.TabIndex = 3;
            this.rdType_Rel2.Properties.Caption = "Relative Change";
            this.rdType_Rel2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_Rel2.Properties.RadioGroupIndex = 2;
            this.rdType_Rel2.Size = new System.Drawing.Size(130, 19);
            this.rdType_Rel2.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(12, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 15);
            this.label9.Text = "Satisfied if";
            // 
            // rdSatisfaction_G2
            // 
            this.rdSatisfaction_G2.EditValue = true;
            this.rdSatisfaction_G2.Location = new System.Drawing.Point(120, 86);
            this.rdSatisfaction_G2.Name = "rdSatisfaction_G2";
            this.rdSatisfaction_G2.TabIndex = 4;
            this.rdSatisfaction_G2.Properties.Caption = "Greater (＞)";
            this.rdSatisfaction_G2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdSatisfaction_G2.Properties.RadioGroupIndex = 3;
            this.rdSatisfaction_G2.Size = new System.Drawing.Size(100, 19);
            // 
            // rdSatisfaction_L2
            // 
            this.rdSatisfaction_L2.Location = new System.Drawing.Point(230, 86);
            this.rdSatisfaction_L2.Name = "rdSatisfaction_L2";
            this.rdSatisfaction_L2.TabIndex = 5;
            this.rdSatisfaction_L2.Properties.Caption = "Less (＜)";
            this.rdSatisfaction_L2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdSatisfaction_L2.Properties.RadioGroupIndex = 3;
            this.rdSatisfaction_L2.Size = new System.Drawing.Size(100, 19);
            this.rdSatisfaction_L2.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(12, 116);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 15);
            this.label10.Text = "Threshold";
            // 
            // iSatisfacetion_Unit2
            // 
            this.iSatisfacetion_Unit2.DecimalPlaces = 3;
            this.iSatisfacetion_Unit2.Location = new System.Drawing.Point(120, 113);
            this.iSatisfacetion_Unit2.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.iSatisfacetion_Unit2.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.iSatisfacetion_Unit2.Name = "iSatisfacetion_Unit2";
            this.iSatisfacetion_Unit2.TabIndex = 6;
            this.iSatisfacetion_Unit2.Size = new System.Drawing.Size(100, 23);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(240, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 15);
            this.label11.Text = "Hold Time(s)";
            // 
            // iSatisfacetion_Second2
            // 
            this.iSatisfacetion_Second2.Location = new System.Drawing.Point(345, 113);
            this.iSatisfacetion_Second2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iSatisfacetion_Second2.Name = "iSatisfacetion_Second2";
            this.iSatisfacetion_Second2.TabIndex = 7;
            this.iSatisfacetion_Second2.Size = new System.Drawing.Size(100, 23);
            this.iSatisfacetion_Second2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(12, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 15);
            this.label12.Text = "Exception Count";
            // 
            // iExceptionCount2
            // 
            this.iExceptionCount2.Location = new System.Drawing.Point(120, 141);
            this.iExceptionCount2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iExceptionCount2.Name = "iExceptionCount2";
            this.iExceptionCount2.TabIndex = 8;
            this.iExceptionCount2.Size = new System.Drawing.Size(100, 23);
            // 
            // chktype
            // 
            this.chktype.Location = new System.Drawing.Point(15, 188);
            this.chktype.Name = "chktype";
            this.chktype.TabIndex = 1;
            this.chktype.Properties.Caption = "Use second condition";
            this.chktype.Size = new System.Drawing.Size(160, 19);
            this.chktype.CheckedChanged += new System.EventHandler(this.chktype_CheckedChanged);
            // 
            // rdType_AND
            // 
            this.rdType_AND.EditValue = true;
            this.rdType_AND.Location = new System.Drawing.Point(200, 188);
            this.rdType_AND.Name = "rdType_AND";
            this.rdType_AND.TabIndex = 2;
            this.rdType_AND.Properties.Caption = "AND";
            this.rdType_AND.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_AND.Properties.RadioGroupIndex = 4;
            this.rdType_AND.Size = new System.Drawing.Size(60, 19);
            // 
            // rdType_OR
            // 
            this.rdType_OR.Location = new System.Drawing.Point(270, 188);
            this.rdType_OR.Name = "rdType_OR";
            this.rdType_OR.TabIndex = 3;
            this.rdType_OR.Properties.Caption = "OR";
            this.rdType_OR.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdType_OR.Properties.RadioGroupIndex = 4;
            this.rdType_OR.Size = new System.Drawing.Size(60, 19);
            this.rdType_OR.TabStop = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.cbParamList);
            this.groupControl1.Controls.Add(this.chkOverEtch);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.rdType_Abs);
            this.groupControl1.Controls.Add(this.rdType_Rel);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.rdSatisfaction_G);
            this.groupControl1.Controls.Add(this.rdSatisfaction_L);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.iSatisfacetion_Unit);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.iSatisfacetion_Second);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.iExceptionCount);
            this.groupControl1.Location = new System.Drawing.Point(15, 11);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Size = new System.Drawing.Size(470, 172);
            this.groupControl1.Text = "Condition 1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.cbParamList2);
            this.groupControl2.Controls.Add(this.chkOverEtch2);
            this.groupControl2.Controls.Add(this.label8);
            this.groupControl2.Controls.Add(this.rdType_Abs2);
            this.groupControl2.Controls.Add(this.rdType_Rel2);
            this.groupControl2.Controls.Add(this.label9);
            this.groupControl2.Controls.Add(this.rdSatisfaction_G2);
            this.groupControl2.Controls.Add(this.rdSatisfaction_L2);
            this.groupControl2.Controls.Add(this.label10);
            this.groupControl2.Controls.Add(this.iSatisfacetion_Unit2);
            this.groupControl2.Controls.Add(this.label11);
            this.groupControl2.Controls.Add(this.iSatisfacetion_Second2);
            this.groupControl2.Controls.Add(this.label12);
            this.groupControl2.Controls.Add(this.iExceptionCount2);
            this.groupControl2.Location = new System.Drawing.Point(15, 215);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Size = new System.Drawing.Size(470, 172);
            this.groupControl2.Text = "Condition 2";
            // 
            // SeqThresholdDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(497, 430);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.rdType_OR);
            this.Controls.Add(this.rdType_AND);
            this.Controls.Add(this.chktype);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqThresholdDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Threshold";
            ((System.ComponentModel.ISupportInitialize)(this.chkOverEtch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Abs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Rel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_G.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_L.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iExceptionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverEtch2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Abs2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_Rel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_G2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdSatisfaction_L2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Unit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSatisfacetion_Second2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iExceptionCount2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chktype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_AND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdType_OR.Properties)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bCancel;
        public DevExpress.XtraEditors.SimpleButton bOK;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbParamList;
        public DevExpress.XtraEditors.CheckEdit chkOverEtch;
        private System.Windows.Forms.Label label2;
        public DevExpress.XtraEditors.CheckEdit rdType_Abs;
        public DevExpress.XtraEditors.CheckEdit rdType_Rel;
        private System.Windows.Forms.Label label3;
        public DevExpress.XtraEditors.CheckEdit rdSatisfaction_G;
        public DevExpress.XtraEditors.CheckEdit rdSatisfaction_L;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown iSatisfacetion_Unit;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown iSatisfacetion_Second;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.NumericUpDown iExceptionCount;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cbParamList2;
        public DevExpress.XtraEditors.CheckEdit chkOverEtch2;
        private System.Windows.Forms.Label label8;
        public DevExpress.XtraEditors.CheckEdit rdType_Abs2;
        public DevExpress.XtraEditors.CheckEdit rdType_Rel2;
        private System.Windows.Forms.Label label9;
        public DevExpress.XtraEditors.CheckEdit rdSatisfaction_G2;
        public DevExpress.XtraEditors.CheckEdit rdSatisfaction_L2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown iSatisfacetion_Unit2;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown iSatisfacetion_Second2;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.NumericUpDown iExceptionCount2;
        public DevExpress.XtraEditors.CheckEdit chktype;
        public DevExpress.XtraEditors.CheckEdit rdType_AND;
        public DevExpress.XtraEditors.CheckEdit rdType_OR;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
    }
}
