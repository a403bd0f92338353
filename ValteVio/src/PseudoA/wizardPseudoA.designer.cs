namespace ValteVio.PseudoA
{
    partial class wizardPseudoA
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wizardPseudoA));
            this.GroupWizardpage = new DevExpress.XtraWizard.WizardControl();
            this.RegistrationDevGroup = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.strCFID = new DevExpress.XtraEditors.TextEdit();
            this.cbMapList = new System.Windows.Forms.ComboBox();
            this.CFSizeY = new System.Windows.Forms.NumericUpDown();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.strID = new DevExpress.XtraEditors.LabelControl();
            this.PseudoAGetData = new DevExpress.XtraWizard.WizardPage();
            this.btnGetData = new System.Windows.Forms.Button();
            this.btnFlowSet = new System.Windows.Forms.Button();
            this.SetFlowrate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.Nolabel = new System.Windows.Forms.Label();
            this.FRList = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.CorrectionFactor = new DevExpress.XtraWizard.WizardPage();
            this.CorFactorGraph3D = new AxCW3DGraphLib.AxCWGraph3D();
            this.SelectXList = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnCalcCoeff = new System.Windows.Forms.Button();
            this.extraOrder = new System.Windows.Forms.NumericUpDown();
            this.targetWL = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GroupWizardpage)).BeginInit();
            this.GroupWizardpage.SuspendLayout();
            this.RegistrationDevGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strCFID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CFSizeY)).BeginInit();
            this.completionPage.SuspendLayout();
            this.PseudoAGetData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetFlowrate)).BeginInit();
            this.CorrectionFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CorFactorGraph3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetWL)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupWizardpage
            // 
            this.GroupWizardpage.Controls.Add(this.RegistrationDevGroup);
            this.GroupWizardpage.Controls.Add(this.completionPage);
            this.GroupWizardpage.Controls.Add(this.PseudoAGetData);
            this.GroupWizardpage.Controls.Add(this.CorrectionFactor);
            this.GroupWizardpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupWizardpage.Location = new System.Drawing.Point(0, 0);
            this.GroupWizardpage.Name = "GroupWizardpage";
            this.GroupWizardpage.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.RegistrationDevGroup,
            this.PseudoAGetData,
            this.CorrectionFactor,
            this.completionPage});
            this.GroupWizardpage.Size = new System.Drawing.Size(607, 444);
            this.GroupWizardpage.Text = "PSEUDO ACTINOMETRY";
            this.GroupWizardpage.UseAcceptButton = false;
            this.GroupWizardpage.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.GroupWizardpage.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.GroupWizardpage_SelectedPageChanged);
            this.GroupWizardpage.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // RegistrationDevGroup
            // 
            this.RegistrationDevGroup.AllowNext = false;
            this.RegistrationDevGroup.Controls.Add(this.strCFID);
            this.RegistrationDevGroup.Controls.Add(this.cbMapList);
            this.RegistrationDevGroup.Controls.Add(this.CFSizeY);
            this.RegistrationDevGroup.Controls.Add(this.labelControl11);
            this.RegistrationDevGroup.Controls.Add(this.labelControl12);
            this.RegistrationDevGroup.Controls.Add(this.labelControl1);
            this.RegistrationDevGroup.Name = "RegistrationDevGroup";
            this.RegistrationDevGroup.Size = new System.Drawing.Size(547, 282);
            this.RegistrationDevGroup.Text = "Registration Coefficient";
            // 
            // strCFID
            // 
            this.strCFID.EnterMoveNextControl = true;
            this.strCFID.Location = new System.Drawing.Point(275, 152);
            this.strCFID.Name = "strCFID";
            this.strCFID.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strCFID.Properties.Appearance.Options.UseFont = true;
            this.strCFID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.strCFID.Size = new System.Drawing.Size(147, 32);
            this.strCFID.TabIndex = 14;
            this.strCFID.EditValueChanged += new System.EventHandler(this.strPseudoID_TextChanged);
            // 
            // cbMapList
            // 
            this.cbMapList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMapList.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMapList.FormattingEnabled = true;
            this.cbMapList.Location = new System.Drawing.Point(275, 98);
            this.cbMapList.Name = "cbMapList";
            this.cbMapList.Size = new System.Drawing.Size(147, 31);
            this.cbMapList.TabIndex = 13;
            this.cbMapList.SelectedIndexChanged += new System.EventHandler(this.cbMapList_SelectedIndexChanged);
            // 
            // CFSizeY
            // 
            this.CFSizeY.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CFSizeY.Location = new System.Drawing.Point(275, 44);
            this.CFSizeY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.CFSizeY.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.CFSizeY.Name = "CFSizeY";
            this.CFSizeY.Size = new System.Drawing.Size(147, 30);
            this.CFSizeY.TabIndex = 3;
            this.CFSizeY.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Location = new System.Drawing.Point(76, 45);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(146, 25);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "Number of flow";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Location = new System.Drawing.Point(76, 155);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(20, 25);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "ID";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(76, 100);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 25);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "ScanMap";
            // 
            // completionPage
            // 
            this.completionPage.AllowFinish = false;
            this.completionPage.AllowNext = false;
            this.completionPage.Controls.Add(this.labelControl4);
            this.completionPage.Controls.Add(this.labelControl3);
            this.completionPage.Controls.Add(this.strID);
            this.completionPage.Name = "completionPage";
            this.completionPage.Size = new System.Drawing.Size(547, 282);
            this.completionPage.Text = "Complete Registration";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new System.Drawing.Point(83, 95);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(165, 25);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Creation complete";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(83, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(79, 25);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Map ID :";
            // 
            // strID
            // 
            this.strID.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strID.Location = new System.Drawing.Point(169, 52);
            this.strID.Name = "strID";
            this.strID.Size = new System.Drawing.Size(20, 25);
            this.strID.TabIndex = 2;
            this.strID.Text = "ID";
            // 
            // PseudoAGetData
            // 
            this.PseudoAGetData.AllowFinish = false;
            this.PseudoAGetData.AllowNext = false;
            this.PseudoAGetData.Controls.Add(this.btnGetData);
            this.PseudoAGetData.Controls.Add(this.btnFlowSet);
            this.PseudoAGetData.Controls.Add(this.SetFlowrate);
            this.PseudoAGetData.Controls.Add(this.label2);
            this.PseudoAGetData.Controls.Add(this.Nolabel);
            this.PseudoAGetData.Controls.Add(this.FRList);
            this.PseudoAGetData.Name = "PseudoAGetData";
            this.PseudoAGetData.Size = new System.Drawing.Size(547, 282);
            this.PseudoAGetData.Text = "GET DATA";
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(353, 202);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(147, 35);
            this.btnGetData.TabIndex = 5;
            this.btnGetData.Text = "Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnFlowSet
            // 
            this.btnFlowSet.Location = new System.Drawing.Point(353, 161);
            this.btnFlowSet.Name = "btnFlowSet";
            this.btnFlowSet.Size = new System.Drawing.Size(147, 35);
            this.btnFlowSet.TabIndex = 5;
            this.btnFlowSet.Text = "FlowSet";
            this.btnFlowSet.UseVisualStyleBackColor = true;
            this.btnFlowSet.Click += new System.EventHandler(this.btnFlowSet_Click);
            // 
            // SetFlowrate
            // 
            this.SetFlowrate.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetFlowrate.Location = new System.Drawing.Point(394, 72);
            this.SetFlowrate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SetFlowrate.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.SetFlowrate.Name = "SetFlowrate";
            this.SetFlowrate.Size = new System.Drawing.Size(106, 30);
            this.SetFlowrate.TabIndex = 4;
            this.SetFlowrate.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(245, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "Flow rate(sccm)";
            // 
            // Nolabel
            // 
            this.Nolabel.AutoSize = true;
            this.Nolabel.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nolabel.Location = new System.Drawing.Point(245, 34);
            this.Nolabel.Name = "Nolabel";
            this.Nolabel.Size = new System.Drawing.Size(49, 23);
            this.Nolabel.TabIndex = 1;
            this.Nolabel.Text = "No.1";
            // 
            // FRList
            // 
            this.FRList.AutoArrange = false;
            this.FRList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.FRList.FullRowSelect = true;
            this.FRList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FRList.Location = new System.Drawing.Point(52, 34);
            this.FRList.MultiSelect = false;
            this.FRList.Name = "FRList";
            this.FRList.Size = new System.Drawing.Size(170, 203);
            this.FRList.SmallImageList = this.imageList1;
            this.FRList.TabIndex = 0;
            this.FRList.UseCompatibleStateImageBehavior = false;
            this.FRList.View = System.Windows.Forms.View.Details;
            this.FRList.SelectedIndexChanged += new System.EventHandler(this.FRList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 55;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Flow rate(sccm)";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 109;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "badge-square-check-16-ns.png");
            this.imageList1.Images.SetKeyName(1, "badge-square-check-24-ns.png");
            this.imageList1.Images.SetKeyName(2, "check-24-ns.png");
            this.imageList1.Images.SetKeyName(3, "square-red-16-ns.png");
            this.imageList1.Images.SetKeyName(4, "square-red-24-ns.png");
            // 
            // CorrectionFactor
            // 
            this.CorrectionFactor.Controls.Add(this.CorFactorGraph3D);
            this.CorrectionFactor.Controls.Add(this.SelectXList);
            this.CorrectionFactor.Controls.Add(this.btnCalcCoeff);
            this.CorrectionFactor.Controls.Add(this.extraOrder);
            this.CorrectionFactor.Controls.Add(this.targetWL);
            this.CorrectionFactor.Controls.Add(this.label3);
            this.CorrectionFactor.Controls.Add(this.label1);
            this.CorrectionFactor.Name = "CorrectionFactor";
            this.CorrectionFactor.Size = new System.Drawing.Size(547, 282);
            this.CorrectionFactor.Text = "Correction Factor";
            // 
            // CorFactorGraph3D
            // 
            this.CorFactorGraph3D.Location = new System.Drawing.Point(117, 38);
            this.CorFactorGraph3D.Name = "CorFactorGraph3D";
            this.CorFactorGraph3D.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("CorFactorGraph3D.OcxState")));
            this.CorFactorGraph3D.Size = new System.Drawing.Size(427, 241);
            this.CorFactorGraph3D.TabIndex = 9;
            // 
            // SelectXList
            // 
            this.SelectXList.AutoArrange = false;
            this.SelectXList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.SelectXList.FullRowSelect = true;
            this.SelectXList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.SelectXList.Location = new System.Drawing.Point(3, 39);
            this.SelectXList.MultiSelect = false;
            this.SelectXList.Name = "SelectXList";
            this.SelectXList.Size = new System.Drawing.Size(108, 240);
            this.SelectXList.TabIndex = 8;
            this.SelectXList.UseCompatibleStateImageBehavior = false;
            this.SelectXList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Select X";
            this.columnHeader3.Width = 100;
            // 
            // btnCalcCoeff
            // 
            this.btnCalcCoeff.Location = new System.Drawing.Point(437, 2);
            this.btnCalcCoeff.Name = "btnCalcCoeff";
            this.btnCalcCoeff.Size = new System.Drawing.Size(106, 35);
            this.btnCalcCoeff.TabIndex = 7;
            this.btnCalcCoeff.Text = "Calculation";
            this.btnCalcCoeff.UseVisualStyleBackColor = true;
            this.btnCalcCoeff.Click += new System.EventHandler(this.btnCalcCoeff_Click);
            // 
            // extraOrder
            // 
            this.extraOrder.DecimalPlaces = 1;
            this.extraOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extraOrder.Location = new System.Drawing.Point(354, 9);
            this.extraOrder.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.extraOrder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extraOrder.Name = "extraOrder";
            this.extraOrder.Size = new System.Drawing.Size(70, 23);
            this.extraOrder.TabIndex = 6;
            this.extraOrder.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // targetWL
            // 
            this.targetWL.DecimalPlaces = 1;
            this.targetWL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.targetWL.Location = new System.Drawing.Point(143, 9);
            this.targetWL.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.targetWL.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.targetWL.Name = "targetWL";
            this.targetWL.Size = new System.Drawing.Size(70, 23);
            this.targetWL.TabIndex = 6;
            this.targetWL.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(229, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "extrapolation Order";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(25, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Wavelength(nm)";
            // 
            // wizardPseudoA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(607, 444);
            this.Controls.Add(this.GroupWizardpage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "wizardPseudoA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Pseudo Actinometry";
            ((System.ComponentModel.ISupportInitialize)(this.GroupWizardpage)).EndInit();
            this.GroupWizardpage.ResumeLayout(false);
            this.RegistrationDevGroup.ResumeLayout(false);
            this.RegistrationDevGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strCFID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CFSizeY)).EndInit();
            this.completionPage.ResumeLayout(false);
            this.completionPage.PerformLayout();
            this.PseudoAGetData.ResumeLayout(false);
            this.PseudoAGetData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetFlowrate)).EndInit();
            this.CorrectionFactor.ResumeLayout(false);
            this.CorrectionFactor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CorFactorGraph3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetWL)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private DevExpress.XtraWizard.WizardControl GroupWizardpage;
        private DevExpress.XtraWizard.WelcomeWizardPage RegistrationDevGroup;
        private DevExpress.XtraWizard.CompletionWizardPage completionPage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWizard.WizardPage PseudoAGetData;
        private DevExpress.XtraWizard.WizardPage CorrectionFactor;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.NumericUpDown CFSizeY;
        private System.Windows.Forms.ComboBox cbMapList;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.ListView FRList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Button btnFlowSet;
        private System.Windows.Forms.NumericUpDown SetFlowrate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Nolabel;
        private System.Windows.Forms.Button btnCalcCoeff;
        private System.Windows.Forms.NumericUpDown targetWL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView SelectXList;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private AxCW3DGraphLib.AxCWGraph3D CorFactorGraph3D;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown extraOrder;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl strID;
        public DevExpress.XtraEditors.TextEdit strCFID;

    }
}
