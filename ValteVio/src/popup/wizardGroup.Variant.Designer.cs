namespace ValteVio.popup
{
    partial class wizardGroup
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wizardGroup));
            this.GroupWizardpage = new DevExpress.XtraWizard.WizardControl();
            this.RegistrationDevGroup = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.bAutoStart = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.strGroupName = new DevExpress.XtraEditors.TextEdit();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.cAutoDark = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbAsync = new System.Windows.Forms.RadioButton();
            this.rbSync = new System.Windows.Forms.RadioButton();
            this.TibcoRvPage = new DevExpress.XtraWizard.WizardPage();
            this.SettingGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.IPAddrEdit = new DevExpress.XtraEditors.TextEdit();
            this.SenTypeEdit = new DevExpress.XtraEditors.TextEdit();
            this.TCSEdit = new DevExpress.XtraEditors.TextEdit();
            this.NonSECSEdit = new DevExpress.XtraEditors.TextEdit();
            this.EQPIDEdit = new DevExpress.XtraEditors.TextEdit();
            this.DaemonEdit = new DevExpress.XtraEditors.TextEdit();
            this.NetworkEdit = new DevExpress.XtraEditors.TextEdit();
            this.ServiceEdit = new DevExpress.XtraEditors.TextEdit();
            this.SeldevicePage = new DevExpress.XtraWizard.WizardPage();
            this.DevChannelPan = new DevExpress.XtraEditors.PopupContainerControl();
            this.bChAssignment = new System.Windows.Forms.Button();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.strChID = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.listGroupDev = new System.Windows.Forms.ListView();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ListDevice = new System.Windows.Forms.ListView();
            this.btnDevDel = new DevExpress.XtraEditors.SimpleButton();
            this.btndevAdd = new DevExpress.XtraEditors.SimpleButton();
            this.RegionSetPage = new DevExpress.XtraWizard.WizardPage();
            this.groublistRegion = new DevExpress.XtraEditors.GroupControl();
            this.CbforList = new System.Windows.Forms.ComboBox();
            this.listRegion = new System.Windows.Forms.ListView();
            this.Header_Device = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Header_Region = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOverlap = new System.Windows.Forms.RadioButton();
            this.rbPartition = new System.Windows.Forms.RadioButton();
            this.boundaryGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.SEC_HSMS_Page = new DevExpress.XtraWizard.WizardPage();
            this.HSMSSettingGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.SecsEQPIDEdit = new DevExpress.XtraEditors.TextEdit();
            this.nDeviceID = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.rdPassive = new System.Windows.Forms.RadioButton();
            this.rdActive = new System.Windows.Forms.RadioButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.tEditT7 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT8 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT5 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT6 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT3 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT4 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT1 = new DevExpress.XtraEditors.TextEdit();
            this.tEditT2 = new DevExpress.XtraEditors.TextEdit();
            this.SecsSensorTypeEdit = new DevExpress.XtraEditors.TextEdit();
            this.EditIPAddress = new DevExpress.XtraEditors.TextEdit();
            this.SEC_SMB_Page = new DevExpress.XtraWizard.WizardPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SVIDCount = new System.Windows.Forms.NumericUpDown();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.Password = new DevExpress.XtraEditors.TextEdit();
            this.LoginID = new DevExpress.XtraEditors.TextEdit();
            this.iDataSampling = new System.Windows.Forms.NumericUpDown();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.DataFileName = new DevExpress.XtraEditors.TextEdit();
            this.TrgFileName = new DevExpress.XtraEditors.TextEdit();
            this.SMBPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.SMBEQPIDEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.SMBSensorTypeEdit = new DevExpress.XtraEditors.TextEdit();
            this.SMBIPAddress = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupWizardpage)).BeginInit();
            this.GroupWizardpage.SuspendLayout();
            this.RegistrationDevGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strGroupName.Properties)).BeginInit();
            this.completionPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.TibcoRvPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingGroup)).BeginInit();
            this.SettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPAddrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SenTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TCSEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NonSECSEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EQPIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaemonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceEdit.Properties)).BeginInit();
            this.SeldevicePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DevChannelPan)).BeginInit();
            this.DevChannelPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strChID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.RegionSetPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groublistRegion)).BeginInit();
            this.groublistRegion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryGraph)).BeginInit();
            this.SEC_HSMS_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HSMSSettingGroup)).BeginInit();
            this.HSMSSettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecsEQPIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecsSensorTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditIPAddress.Properties)).BeginInit();
            this.SEC_SMB_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SVIDCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iDataSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrgFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBEQPIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBSensorTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBIPAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupWizardpage
            // 
            this.GroupWizardpage.Controls.Add(this.RegistrationDevGroup);
            this.GroupWizardpage.Controls.Add(this.completionPage);
            this.GroupWizardpage.Controls.Add(this.TibcoRvPage);
            this.GroupWizardpage.Controls.Add(this.SeldevicePage);
            this.GroupWizardpage.Controls.Add(this.RegionSetPage);
            this.GroupWizardpage.Controls.Add(this.SEC_HSMS_Page);
            this.GroupWizardpage.Controls.Add(this.SEC_SMB_Page);
            this.GroupWizardpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupWizardpage.Location = new System.Drawing.Point(0, 0);
            this.GroupWizardpage.Name = "GroupWizardpage";
            this.GroupWizardpage.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.RegistrationDevGroup,
            this.TibcoRvPage,
            this.SEC_HSMS_Page,
            this.SEC_SMB_Page,
            this.SeldevicePage,
            this.RegionSetPage,
            this.completionPage});
            this.GroupWizardpage.Size = new System.Drawing.Size(581, 414);
            this.GroupWizardpage.Text = "Equipment Group";
            this.GroupWizardpage.UseAcceptButton = false;
            this.GroupWizardpage.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.GroupWizardpage.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.GroupWizardpage_SelectedPageChanged);
            this.GroupWizardpage.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // RegistrationDevGroup
            // 
            this.RegistrationDevGroup.AllowNext = false;
            this.RegistrationDevGroup.Controls.Add(this.bAutoStart);
            this.RegistrationDevGroup.Controls.Add(this.labelControl1);
            this.RegistrationDevGroup.Controls.Add(this.strGroupName);
            this.RegistrationDevGroup.Name = "RegistrationDevGroup";
            this.RegistrationDevGroup.Size = new System.Drawing.Size(521, 252);
            this.RegistrationDevGroup.Text = "Registration Equipment Group";
            // 
            // bAutoStart
            // 
            this.bAutoStart.AutoSize = true;
            this.bAutoStart.Checked = true;
            this.bAutoStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bAutoStart.Location = new System.Drawing.Point(229, 146);
            this.bAutoStart.Name = "bAutoStart";
            this.bAutoStart.Size = new System.Drawing.Size(193, 18);
            this.bAutoStart.TabIndex = 2;
            this.bAutoStart.Text = "Activation when program start";
            this.bAutoStart.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(65, 101);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 25);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Group ID";
            // 
            // strGroupName
            // 
            this.strGroupName.EnterMoveNextControl = true;
            this.strGroupName.Location = new System.Drawing.Point(170, 97);
            this.strGroupName.Name = "strGroupName";
            this.strGroupName.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strGroupName.Properties.Appearance.Options.UseFont = true;
            this.strGroupName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.strGroupName.Size = new System.Drawing.Size(252, 32);
            this.strGroupName.TabIndex = 0;
            this.strGroupName.TextChanged += new System.EventHandler(this.strGroupName_TextChanged);
            // 
            // completionPage
            // 
            this.completionPage.AllowFinish = false;
            this.completionPage.AllowNext = false;
            this.completionPage.Controls.Add(this.cAutoDark);
            this.completionPage.Controls.Add(this.label1);
            this.completionPage.Controls.Add(this.groupBox2);
            this.completionPage.Name = "completionPage";
            this.completionPage.Size = new System.Drawing.Size(521, 252);
            this.completionPage.Text = "Complete Registration";
            // 
            // cAutoDark
            // 
            this.cAutoDark.AutoSize = true;
            this.cAutoDark.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cAutoDark.Location = new System.Drawing.Point(175, 169);
            this.cAutoDark.Name = "cAutoDark";
            this.cAutoDark.Size = new System.Drawing.Size(188, 25);
            this.cAutoDark.TabIndex = 12;
            this.cAutoDark.Text = "Auto Dark Correction";
            this.cAutoDark.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(166, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 21);
            this.label1.TabIndex = 11;
            this.label1.Text = "Data Gethering Setting";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbAsync);
            this.groupBox2.Controls.Add(this.rbSync);
            this.groupBox2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(164, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 87);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // rbAsync
            // 
            this.rbAsync.AutoSize = true;
            this.rbAsync.Checked = true;
            this.rbAsync.Location = new System.Drawing.Point(15, 17);
            this.rbAsync.Name = "rbAsync";
            this.rbAsync.Size = new System.Drawing.Size(121, 25);
            this.rbAsync.TabIndex = 7;
            this.rbAsync.TabStop = true;
            this.rbAsync.Text = "Async Mode";
            this.rbAsync.UseVisualStyleBackColor = true;
            // 
            // rbSync
            // 
            this.rbSync.AutoSize = true;
            this.rbSync.Location = new System.Drawing.Point(15, 50);
            this.rbSync.Name = "rbSync";
            this.rbSync.Size = new System.Drawing.Size(112, 25);
            this.rbSync.TabIndex = 7;
            this.rbSync.Text = "Sync Mode";
            this.rbSync.UseVisualStyleBackColor = true;
            // 
            // TibcoRvPage
            // 
            this.TibcoRvPage.Controls.Add(this.SettingGroup);
            this.TibcoRvPage.Name = "TibcoRvPage";
            this.TibcoRvPage.Size = new System.Drawing.Size(521, 252);
            this.TibcoRvPage.Text = "TIBCO RV SETTING";
            // 
            // SettingGroup
            // 
            this.SettingGroup.Controls.Add(this.labelControl8);
            this.SettingGroup.Controls.Add(this.labelControl7);
            this.SettingGroup.Controls.Add(this.labelControl6);
            this.SettingGroup.Controls.Add(this.labelControl5);
            this.SettingGroup.Controls.Add(this.labelControl4);
            this.SettingGroup.Controls.Add(this.labelControl3);
            this.SettingGroup.Controls.Add(this.labelControl9);
            this.SettingGroup.Controls.Add(this.labelControl10);
            this.SettingGroup.Controls.Add(this.IPAddrEdit);
            this.SettingGroup.Controls.Add(this.SenTypeEdit);
            this.SettingGroup.Controls.Add(this.TCSEdit);
            this.SettingGroup.Controls.Add(this.NonSECSEdit);
            this.SettingGroup.Controls.Add(this.EQPIDEdit);
            this.SettingGroup.Controls.Add(this.DaemonEdit);
            this.SettingGroup.Controls.Add(this.NetworkEdit);
            this.SettingGroup.Controls.Add(this.ServiceEdit);
            this.SettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingGroup.Location = new System.Drawing.Point(0, 0);
            this.SettingGroup.Name = "SettingGroup";
            this.SettingGroup.Size = new System.Drawing.Size(521, 252);
            this.SettingGroup.TabIndex = 5;
            this.SettingGroup.Text = "TIBCO RV Setting";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(285, 162);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(41, 14);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "IP Addr";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 162);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(69, 14);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "Sensor Type";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(286, 112); 
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(40, 14);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "TC Sub";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(258, 78);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(68, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "NonSEC Sub";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(290, 45);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(35, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "EQPID";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(29, 112);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Daemon";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(25, 78);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 4;
            this.labelControl9.Text = "Network";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(32, 45);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(39, 14);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "Service";
            // 
            // IPAddrEdit
            // 
            this.IPAddrEdit.EditValue = "";
            this.IPAddrEdit.Location = new System.Drawing.Point(333, 159);
            this.IPAddrEdit.Name = "IPAddrEdit";
            this.IPAddrEdit.Size = new System.Drawing.Size(165, 20);
            this.IPAddrEdit.TabIndex = 3;
            // 
            // SenTypeEdit
            // 
            this.SenTypeEdit.EditValue = "KSPOES";
            this.SenTypeEdit.Location = new System.Drawing.Point(82, 159);
            this.SenTypeEdit.Name = "SenTypeEdit";
            this.SenTypeEdit.Size = new System.Drawing.Size(165, 20);
            this.SenTypeEdit.TabIndex = 3;
            // 
            // TCSEdit
            // 
            this.TCSEdit.EditValue = "LOCAL.TC.EQPID";
            this.TCSEdit.Location = new System.Drawing.Point(333, 109);
            this.TCSEdit.Name = "TCSEdit";
            this.TCSEdit.Size = new System.Drawing.Size(165, 20);
            this.TCSEdit.TabIndex = 3;
            // 
            // NonSECSEdit
            // 
            this.NonSECSEdit.EditValue = "LOCAL.KSPOES.EQPID";
            this.NonSECSEdit.Location = new System.Drawing.Point(333, 75);
            this.NonSECSEdit.Name = "NonSECSEdit";
            this.NonSECSEdit.Size = new System.Drawing.Size(165, 20);
            this.NonSECSEdit.TabIndex = 3;
            // 
            // EQPIDEdit
            // 
            this.EQPIDEdit.EditValue = "EQPID";
            this.EQPIDEdit.Location = new System.Drawing.Point(333, 43);
            this.EQPIDEdit.Name = "EQPIDEdit";
            this.EQPIDEdit.Size = new System.Drawing.Size(165, 20);
            this.EQPIDEdit.TabIndex = 3;
            // 
            // DaemonEdit
            // 
            this.DaemonEdit.EditValue = "203.0.113.24:7500";
            this.DaemonEdit.Location = new System.Drawing.Point(82, 109);
            this.DaemonEdit.Name = "DaemonEdit";
            this.DaemonEdit.Size = new System.Drawing.Size(165, 20);
            this.DaemonEdit.TabIndex = 3;
            // 
            // NetworkEdit
            // 
            this.NetworkEdit.Location = new System.Drawing.Point(82, 75);
            this.NetworkEdit.Name = "NetworkEdit";
            this.NetworkEdit.Size = new System.Drawing.Size(165, 20);
            this.NetworkEdit.TabIndex = 3;
            // 
            // ServiceEdit
            // 
            this.ServiceEdit.Location = new System.Drawing.Point(82, 43);
            this.ServiceEdit.Name = "ServiceEdit";
            this.ServiceEdit.Size = new System.Drawing.Size(165, 20);
            this.ServiceEdit.TabIndex = 3;
            // 
            // SeldevicePage
            // 
            this.SeldevicePage.AllowFinish = false;
            this.SeldevicePage.AllowNext = false;
            this.SeldevicePage.Controls.Add(this.DevChannelPan);
            this.SeldevicePage.Controls.Add(this.groupControl3);
            this.SeldevicePage.Controls.Add(this.groupControl1);
            this.SeldevicePage.Controls.Add(this.btnDevDel);
            this.SeldevicePage.Controls.Add(this.btndevAdd);
            this.SeldevicePage.Name = "SeldevicePage";
            this.SeldevicePage.Size = new System.Drawing.Size(521, 252);
            this.SeldevicePage.Text = "Select Device";
            // 
            // DevChannelPan
            // 
            this.DevChannelPan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.DevChannelPan.Controls.Add(this.bChAssignment);
            this.DevChannelPan.Controls.Add(this.labelControl2);
            this.DevChannelPan.Controls.Add(this.strChID);
            this.DevChannelPan.Location = new System.Drawing.Point(174, 63);
            this.DevChannelPan.Name = "DevChannelPan";
            this.DevChannelPan.Size = new System.Drawing.Size(176, 110);
            this.DevChannelPan.TabIndex = 9;
            // 
            // bChAssignment
            // 
            this.bChAssignment.Location = new System.Drawing.Point(23, 66);
            this.bChAssignment.Name = "bChAssignment";
            this.bChAssignment.Size = new System.Drawing.Size(134, 29);
            this.bChAssignment.TabIndex = 3;
            this.bChAssignment.Text = "Assignment";
            this.bChAssignment.UseVisualStyleBackColor = true;
            this.bChAssignment.Click += new System.EventHandler(this.bChAssignment_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl2.Location = new System.Drawing.Point(32, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(79, 21);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Channel ID";
            // 
            // strChID
            // 
            this.strChID.Location = new System.Drawing.Point(23, 36);
            this.strChID.Name = "strChID";
            this.strChID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strChID.Properties.Appearance.Options.UseFont = true;
            this.strChID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.strChID.Size = new System.Drawing.Size(135, 24);
            this.strChID.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.listGroupDev);
            this.groupControl3.Location = new System.Drawing.Point(306, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(212, 244);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Group control Device";
            // 
            // listGroupDev
            // 
            this.listGroupDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGroupDev.HideSelection = false;
            this.listGroupDev.Location = new System.Drawing.Point(2, 22);
            this.listGroupDev.Name = "listGroupDev";
            this.listGroupDev.Size = new System.Drawing.Size(208, 220);
            this.listGroupDev.SmallImageList = this.ImageList;
            this.listGroupDev.TabIndex = 0;
            this.listGroupDev.UseCompatibleStateImageBehavior = false;
            this.listGroupDev.View = System.Windows.Forms.View.List;
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "barcode_24.png");
            this.ImageList.Images.SetKeyName(1, "barcode_24_ok.png");
            this.ImageList.Images.SetKeyName(2, "barcode_24_error.png");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.ListDevice);
            this.groupControl1.Location = new System.Drawing.Point(2, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(212, 246);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Device List";
            // 
            // ListDevice
            // 
            this.ListDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListDevice.HideSelection = false;
            this.ListDevice.Location = new System.Drawing.Point(2, 22);
            this.ListDevice.Name = "ListDevice";
            this.ListDevice.Size = new System.Drawing.Size(208, 222);
            this.ListDevice.SmallImageList = this.ImageList;
            this.ListDevice.TabIndex = 0;
            this.ListDevice.UseCompatibleStateImageBehavior = false;
            this.ListDevice.View = System.Windows.Forms.View.List;
            // 
            // btnDevDel
            // 
            this.btnDevDel.Image = global::ValteVio.Properties.Resources.arrow_r_24;
            this.btnDevDel.Location = new System.Drawing.Point(226, 108);
            this.btnDevDel.Name = "btnDevDel";
            this.btnDevDel.Size = new System.Drawing.Size(69, 30);
            this.btnDevDel.TabIndex = 10;
            this.btnDevDel.Text = "Del";
            this.btnDevDel.Click += new System.EventHandler(this.btnDevDel_Click);
            // 
            // btndevAdd
            // 
            this.btndevAdd.Image = global::ValteVio.Properties.Resources.arrow_24;
            this.btndevAdd.Location = new System.Drawing.Point(226, 72);
            this.btndevAdd.Name = "btndevAdd";
            this.btndevAdd.Size = new System.Drawing.Size(69, 30);
            this.btndevAdd.TabIndex = 11;
            this.btndevAdd.Text = "Add";
            this.btndevAdd.Click += new System.EventHandler(this.btndevAdd_Click);
            // 
            // RegionSetPage
            // 
            this.RegionSetPage.Controls.Add(this.groublistRegion);
            this.RegionSetPage.Controls.Add(this.groupBox1);
            this.RegionSetPage.Controls.Add(this.boundaryGraph);
            this.RegionSetPage.Name = "RegionSetPage";
            this.RegionSetPage.Size = new System.Drawing.Size(521, 252);
            this.RegionSetPage.Text = "Spectrum Plot Setting";
            // 
            // groublistRegion
            // 
            this.groublistRegion.Controls.Add(this.CbforList);
            this.groublistRegion.Controls.Add(this.listRegion);
            this.groublistRegion.Enabled = false;
            this.groublistRegion.Location = new System.Drawing.Point(4, 34);
            this.groublistRegion.Name = "groublistRegion";
            this.groublistRegion.Size = new System.Drawing.Size(228, 215);
            this.groublistRegion.TabIndex = 11;
            this.groublistRegion.Text = "Set Region ";
            // 
            // CbforList
            // 
            this.CbforList.FormattingEnabled = true;
            this.CbforList.Location = new System.Drawing.Point(130, 1);
            this.CbforList.Name = "CbforList";
            this.CbforList.Size = new System.Drawing.Size(74, 22);
            this.CbforList.TabIndex = 11;
            // 
            // listRegion
            // 
            this.listRegion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Header_Device,
            this.Header_Region});
            this.listRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listRegion.Enabled = false;
            this.listRegion.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listRegion.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listRegion.FullRowSelect = true;
            this.listRegion.HideSelection = false;
            this.listRegion.Location = new System.Drawing.Point(2, 22);
            this.listRegion.Name = "listRegion";
            this.listRegion.Size = new System.Drawing.Size(224, 191);
            this.listRegion.SmallImageList = this.ImageList;
            this.listRegion.TabIndex = 0;
            this.listRegion.UseCompatibleStateImageBehavior = false;
            this.listRegion.View = System.Windows.Forms.View.Details;
            this.listRegion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listRegion_MouseUp);
            // 
            // Header_Device
            // 
            this.Header_Device.Text = "Device";
            this.Header_Device.Width = 168;
            // 
            // Header_Region
            // 
            this.Header_Region.Text = "Region";
            this.Header_Region.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Header_Region.Width = 52;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOverlap);
            this.groupBox1.Controls.Add(this.rbPartition);
            this.groupBox1.Location = new System.Drawing.Point(5, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 33);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // rbOverlap
            // 
            this.rbOverlap.AutoSize = true;
            this.rbOverlap.Checked = true;
            this.rbOverlap.Location = new System.Drawing.Point(14, 12);
            this.rbOverlap.Name = "rbOverlap";
            this.rbOverlap.Size = new System.Drawing.Size(91, 18);
            this.rbOverlap.TabIndex = 7;
            this.rbOverlap.TabStop = true;
            this.rbOverlap.Text = "Overlap Plot";
            this.rbOverlap.UseVisualStyleBackColor = true;
            this.rbOverlap.CheckedChanged += new System.EventHandler(this.rbOverlap_CheckedChanged);
            // 
            // rbPartition
            // 
            this.rbPartition.AutoSize = true;
            this.rbPartition.Location = new System.Drawing.Point(116, 12);
            this.rbPartition.Name = "rbPartition";
            this.rbPartition.Size = new System.Drawing.Size(84, 18);
            this.rbPartition.TabIndex = 7;
            this.rbPartition.Text = "Merge Plot";
            this.rbPartition.UseVisualStyleBackColor = true;
            this.rbPartition.CheckedChanged += new System.EventHandler(this.rbPartition_CheckedChanged);
            // 
            // boundaryGraph
            // 
            this.boundaryGraph.BackColor = System.Drawing.Color.Transparent;
            this.boundaryGraph.Border = NationalInstruments.UI.Border.None;
            this.boundaryGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.boundaryGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.boundaryGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            this.boundaryGraph.CaptionVisible = false;
            this.boundaryGraph.Enabled = false;
            this.boundaryGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.boundaryGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            this.boundaryGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.boundaryGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            this.boundaryGraph.Location = new System.Drawing.Point(236, 4);
            this.boundaryGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.boundaryGraph.MinimumSize = new System.Drawing.Size(20, 7);
            this.boundaryGraph.Name = "boundaryGraph";
            this.boundaryGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.boundaryGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.boundaryGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.boundaryGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            this.boundaryGraph.Size = new System.Drawing.Size(282, 245);
            this.boundaryGraph.TabIndex = 10;
            this.boundaryGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.boundaryGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.boundaryGraph.ZoomAnimation = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.CanScaleYAxis = true;
            this.scatterPlot1.Visible = false;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0, 2048);
            // 
            // yAxis1
            // 
            this.yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("E4");
            this.yAxis1.Inverted = true;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.None;
            this.yAxis1.MajorDivisions.Interval = 1D;
            ((NationalInstruments.UI.ScaleLabeledDivisions)(this.yAxis1.MajorDivisions)).LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            ((NationalInstruments.UI.ScaleLabeledDivisions)(this.yAxis1.MajorDivisions)).LabelVisible = false;
            this.yAxis1.MajorDivisions.TickColor = System.Drawing.Color.DarkGray;
            this.yAxis1.MajorDivisions.TickVisible = false;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // SEC_HSMS_Page
            // 
            this.SEC_HSMS_Page.Controls.Add(this.HSMSSettingGroup);
            this.SEC_HSMS_Page.DescriptionText = "SEC HSMS Setting";
            this.SEC_HSMS_Page.Name = "SEC_HSMS_Page";
            this.SEC_HSMS_Page.Size = new System.Drawing.Size(521, 252);
            this.SEC_HSMS_Page.Text = "SECS HSMS Setting";
            // 
            // HSMSSettingGroup
            // 
            this.HSMSSettingGroup.Controls.Add(this.labelControl22);
            this.HSMSSettingGroup.Controls.Add(this.SecsEQPIDEdit);
            this.HSMSSettingGroup.Controls.Add(this.nDeviceID);
            this.HSMSSettingGroup.Controls.Add(this.label4);
            this.HSMSSettingGroup.Controls.Add(this.rdPassive);
            this.HSMSSettingGroup.Controls.Add(this.rdActive);
            this.HSMSSettingGroup.Controls.Add(this.labelControl11);
            this.HSMSSettingGroup.Controls.Add(this.labelControl15);
            this.HSMSSettingGroup.Controls.Add(this.labelControl13);
            this.HSMSSettingGroup.Controls.Add(this.labelControl12);
            this.HSMSSettingGroup.Controls.Add(this.labelControl14);
            this.HSMSSettingGroup.Controls.Add(this.labelControl16);
            this.HSMSSettingGroup.Controls.Add(this.labelControl17);
            this.HSMSSettingGroup.Controls.Add(this.labelControl18);
            this.HSMSSettingGroup.Controls.Add(this.labelControl19);
            this.HSMSSettingGroup.Controls.Add(this.labelControl20);
            this.HSMSSettingGroup.Controls.Add(this.labelControl21);
            this.HSMSSettingGroup.Controls.Add(this.tEditT7);
            this.HSMSSettingGroup.Controls.Add(this.tEditT8);
            this.HSMSSettingGroup.Controls.Add(this.tEditT5);
            this.HSMSSettingGroup.Controls.Add(this.tEditT6);
            this.HSMSSettingGroup.Controls.Add(this.tEditT3);
            this.HSMSSettingGroup.Controls.Add(this.tEditT4);
            this.HSMSSettingGroup.Controls.Add(this.tEditT1);
            this.HSMSSettingGroup.Controls.Add(this.tEditT2);
            this.HSMSSettingGroup.Controls.Add(this.SecsSensorTypeEdit);
            this.HSMSSettingGroup.Controls.Add(this.EditIPAddress);
            this.HSMSSettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HSMSSettingGroup.Location = new System.Drawing.Point(0, 0);
            this.HSMSSettingGroup.Name = "HSMSSettingGroup";
            this.HSMSSettingGroup.Size = new System.Drawing.Size(521, 252);
            this.HSMSSettingGroup.TabIndex = 6;
            this.HSMSSettingGroup.Text = "SECS HSMS Setting";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(47, 107);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(35, 14);
            this.labelControl22.TabIndex = 40;
            this.labelControl22.Text = "EQPID";
            // 
            // SecsEQPIDEdit
            // 
            this.SecsEQPIDEdit.EditValue = "EQPID";
            this.SecsEQPIDEdit.Location = new System.Drawing.Point(90, 105);
            this.SecsEQPIDEdit.Name = "SecsEQPIDEdit";
            this.SecsEQPIDEdit.Size = new System.Drawing.Size(165, 20);
            this.SecsEQPIDEdit.TabIndex = 39;
            // 
            // nDeviceID
            // 
            this.nDeviceID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nDeviceID.Location = new System.Drawing.Point(92, 174);
            this.nDeviceID.Name = "nDeviceID";
            this.nDeviceID.Size = new System.Drawing.Size(38, 22);
            this.nDeviceID.TabIndex = 38;
            this.nDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nDeviceID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(28, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 14);
            this.label4.TabIndex = 37;
            this.label4.Text = "Device ID";
            // 
            // rdPassive
            // 
            this.rdPassive.AutoSize = true;
            this.rdPassive.Checked = true;
            this.rdPassive.Location = new System.Drawing.Point(177, 36);
            this.rdPassive.Name = "rdPassive";
            this.rdPassive.Size = new System.Drawing.Size(63, 18);
            this.rdPassive.TabIndex = 36;
            this.rdPassive.TabStop = true;
            this.rdPassive.Text = "Passive";
            this.rdPassive.UseVisualStyleBackColor = true;
            // 
            // rdActive
            // 
            this.rdActive.AutoSize = true;
            this.rdActive.Location = new System.Drawing.Point(106, 36);
            this.rdActive.Name = "rdActive";
            this.rdActive.Size = new System.Drawing.Size(59, 18);
            this.rdActive.TabIndex = 35;
            this.rdActive.Text = "Active";
            this.rdActive.UseVisualStyleBackColor = true;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(15, 142);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(69, 14);
            this.labelControl11.TabIndex = 17;
            this.labelControl11.Text = "Sensor Type";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(417, 166);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(15, 14);
            this.labelControl15.TabIndex = 19;
            this.labelControl15.Text = "T8";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(417, 132);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(15, 14);
            this.labelControl13.TabIndex = 20;
            this.labelControl13.Text = "T6";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(417, 97);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(15, 14);
            this.labelControl12.TabIndex = 21;
            this.labelControl12.Text = "T4";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(417, 63);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(15, 14);
            this.labelControl14.TabIndex = 22;
            this.labelControl14.Text = "T2";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(328, 166);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(15, 14);
            this.labelControl16.TabIndex = 23;
            this.labelControl16.Text = "T7";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(328, 132);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(15, 14);
            this.labelControl17.TabIndex = 18;
            this.labelControl17.Text = "T5";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(328, 97);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(15, 14);
            this.labelControl18.TabIndex = 13;
            this.labelControl18.Text = "T3";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(328, 63);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(15, 14);
            this.labelControl19.TabIndex = 16;
            this.labelControl19.Text = "T1";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(54, 36);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(30, 14);
            this.labelControl20.TabIndex = 15;
            this.labelControl20.Text = "Mode";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(37, 73);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(47, 14);
            this.labelControl21.TabIndex = 14;
            this.labelControl21.Text = "IPAdress";
            // 
            // tEditT7
            // 
            this.tEditT7.EditValue = "5";
            this.tEditT7.Location = new System.Drawing.Point(352, 163);
            this.tEditT7.Name = "tEditT7";
            this.tEditT7.Size = new System.Drawing.Size(49, 20);
            this.tEditT7.TabIndex = 26;
            this.tEditT7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT8
            // 
            this.tEditT8.EditValue = "6";
            this.tEditT8.Location = new System.Drawing.Point(437, 163);
            this.tEditT8.Name = "tEditT8";
            this.tEditT8.Size = new System.Drawing.Size(49, 20);
            this.tEditT8.TabIndex = 27;
            this.tEditT8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT5
            // 
            this.tEditT5.EditValue = "5";
            this.tEditT5.Location = new System.Drawing.Point(352, 129);
            this.tEditT5.Name = "tEditT5";
            this.tEditT5.Size = new System.Drawing.Size(49, 20);
            this.tEditT5.TabIndex = 28;
            this.tEditT5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT6
            // 
            this.tEditT6.EditValue = "20";
            this.tEditT6.Location = new System.Drawing.Point(437, 129);
            this.tEditT6.Name = "tEditT6";
            this.tEditT6.Size = new System.Drawing.Size(49, 20);
            this.tEditT6.TabIndex = 29;
            this.tEditT6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT3
            // 
            this.tEditT3.EditValue = "45";
            this.tEditT3.Location = new System.Drawing.Point(352, 94);
            this.tEditT3.Name = "tEditT3";
            this.tEditT3.Size = new System.Drawing.Size(49, 20);
            this.tEditT3.TabIndex = 30;
            this.tEditT3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT4
            // 
            this.tEditT4.EditValue = "10";
            this.tEditT4.Enabled = false;
            this.tEditT4.Location = new System.Drawing.Point(437, 94);
            this.tEditT4.Name = "tEditT4";
            this.tEditT4.Size = new System.Drawing.Size(49, 20);
            this.tEditT4.TabIndex = 31;
            this.tEditT4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT1
            // 
            this.tEditT1.EditValue = "1";
            this.tEditT1.Enabled = false;
            this.tEditT1.Location = new System.Drawing.Point(352, 60);
            this.tEditT1.Name = "tEditT1";
            this.tEditT1.Size = new System.Drawing.Size(49, 20);
            this.tEditT1.TabIndex = 32;
            this.tEditT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // tEditT2
            // 
            this.tEditT2.EditValue = "10";
            this.tEditT2.Enabled = false;
            this.tEditT2.Location = new System.Drawing.Point(437, 60);
            this.tEditT2.Name = "tEditT2";
            this.tEditT2.Size = new System.Drawing.Size(49, 20);
            this.tEditT2.TabIndex = 33;
            this.tEditT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tEditT1_KeyPress);
            // 
            // SecsSensorTypeEdit
            // 
            this.SecsSensorTypeEdit.EditValue = "KSPOES";
            this.SecsSensorTypeEdit.Location = new System.Drawing.Point(90, 139);
            this.SecsSensorTypeEdit.Name = "SecsSensorTypeEdit";
            this.SecsSensorTypeEdit.Size = new System.Drawing.Size(165, 20);
            this.SecsSensorTypeEdit.TabIndex = 25;
            // 
            // EditIPAddress
            // 
            this.EditIPAddress.EditValue = "127.0.0.1:7000";
            this.EditIPAddress.Location = new System.Drawing.Point(90, 70);
            this.EditIPAddress.Name = "EditIPAddress";
            this.EditIPAddress.Size = new System.Drawing.Size(165, 20);
            this.EditIPAddress.TabIndex = 24;
            // 
            // SEC_SMB_Page
            //
            this.SEC_SMB_Page.Controls.Add(this.groupControl2);
            this.SEC_SMB_Page.Name = "SEC_SMB_Page";
            this.SEC_SMB_Page.Size = new System.Drawing.Size(521, 252);
            this.SEC_SMB_Page.Text = "OES SMB Setting";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SVIDCount);
            this.groupControl2.Controls.Add(this.labelControl29);
            this.groupControl2.Controls.Add(this.labelControl30);
            this.groupControl2.Controls.Add(this.labelControl31);
            this.groupControl2.Controls.Add(this.Password);
            this.groupControl2.Controls.Add(this.LoginID);
            this.groupControl2.Controls.Add(this.iDataSampling);
            this.groupControl2.Controls.Add(this.labelControl25);
            this.groupControl2.Controls.Add(this.labelControl26);
            this.groupControl2.Controls.Add(this.labelControl27);
            this.groupControl2.Controls.Add(this.labelControl28);
            this.groupControl2.Controls.Add(this.DataFileName);
            this.groupControl2.Controls.Add(this.TrgFileName);
            this.groupControl2.Controls.Add(this.SMBPath);
            this.groupControl2.Controls.Add(this.labelControl23);
            this.groupControl2.Controls.Add(this.SMBEQPIDEdit);
            this.groupControl2.Controls.Add(this.labelControl24);
            this.groupControl2.Controls.Add(this.labelControl34);
            this.groupControl2.Controls.Add(this.SMBSensorTypeEdit);
            this.groupControl2.Controls.Add(this.SMBIPAddress);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(521, 252);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "OES SMB Setting";
            // 
            // SVIDCount
            // 
            this.SVIDCount.Location = new System.Drawing.Point(117, 192);
            this.SVIDCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.SVIDCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SVIDCount.Name = "SVIDCount";
            this.SVIDCount.Size = new System.Drawing.Size(138, 22);
            this.SVIDCount.TabIndex = 28;
            this.SVIDCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(47, 197);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(64, 14);
            this.labelControl29.TabIndex = 51;
            this.labelControl29.Text = "SVID Count";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(323, 163);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(45, 14);
            this.labelControl30.TabIndex = 52;
            this.labelControl30.Text = "Login ID";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(317, 197);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(51, 14);
            this.labelControl31.TabIndex = 53;
            this.labelControl31.Text = "Password";
            // 
            // Password
            // 
            this.Password.EditValue = "admin";
            this.Password.Location = new System.Drawing.Point(373, 194);
            this.Password.Name = "Password";
            this.Password.Properties.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(131, 20);
            this.Password.TabIndex = 33;
            // 
            // LoginID
            // 
            this.LoginID.EditValue = "admin";
            this.LoginID.Location = new System.Drawing.Point(373, 160);
            this.LoginID.Name = "LoginID";
            this.LoginID.Size = new System.Drawing.Size(131, 20);
            this.LoginID.TabIndex = 32;
            // 
            // iDataSampling
            // 
            this.iDataSampling.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.iDataSampling.Location = new System.Drawing.Point(117, 157);
            this.iDataSampling.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.iDataSampling.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.iDataSampling.Name = "iDataSampling";
            this.iDataSampling.Size = new System.Drawing.Size(138, 22);
            this.iDataSampling.TabIndex = 27;
            this.iDataSampling.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(15, 163);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(98, 14);
            this.labelControl25.TabIndex = 41;
            this.labelControl25.Text = "DataSampling(ms)";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(273, 95);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(95, 14);
            this.labelControl26.TabIndex = 42;
            this.labelControl26.Text = "Trigger File Name";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(287, 129);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(81, 14);
            this.labelControl27.TabIndex = 43;
            this.labelControl27.Text = "Data File Name";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(323, 61);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(48, 14);
            this.labelControl28.TabIndex = 44;
            this.labelControl28.Text = "SMBPath";
            // 
            // DataFileName
            // 
            this.DataFileName.EditValue = "OESDATA.txt";
            this.DataFileName.Location = new System.Drawing.Point(374, 126);
            this.DataFileName.Name = "DataFileName";
            this.DataFileName.Size = new System.Drawing.Size(131, 20);
            this.DataFileName.TabIndex = 31;
            // 
            // TrgFileName
            // 
            this.TrgFileName.EditValue = "CLNStatusCheck_*.txt";
            this.TrgFileName.Location = new System.Drawing.Point(374, 92);
            this.TrgFileName.Name = "TrgFileName";
            this.TrgFileName.Size = new System.Drawing.Size(131, 20);
            this.TrgFileName.TabIndex = 30;
            // 
            // SMBPath
            // 
            this.SMBPath.EditValue = "OES";
            this.SMBPath.Location = new System.Drawing.Point(374, 58);
            this.SMBPath.Name = "SMBPath";
            this.SMBPath.Size = new System.Drawing.Size(131, 20);
            this.SMBPath.TabIndex = 29;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(49, 94);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(35, 14);
            this.labelControl23.TabIndex = 40;
            this.labelControl23.Text = "EQPID";
            // 
            // SMBEQPIDEdit
            // 
            this.SMBEQPIDEdit.EditValue = "EQPID";
            this.SMBEQPIDEdit.Location = new System.Drawing.Point(90, 91);
            this.SMBEQPIDEdit.Name = "SMBEQPIDEdit";
            this.SMBEQPIDEdit.Size = new System.Drawing.Size(165, 20);
            this.SMBEQPIDEdit.TabIndex = 25;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(15, 127);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(69, 14);
            this.labelControl24.TabIndex = 17;
            this.labelControl24.Text = "Sensor Type";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(37, 61);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(47, 14);
            this.labelControl34.TabIndex = 14;
            this.labelControl34.Text = "IPAdress";
            // 
            // SMBSensorTypeEdit
            // 
            this.SMBSensorTypeEdit.EditValue = "KSPOES";
            this.SMBSensorTypeEdit.Location = new System.Drawing.Point(90, 124);
            this.SMBSensorTypeEdit.Name = "SMBSensorTypeEdit";
            this.SMBSensorTypeEdit.Size = new System.Drawing.Size(165, 20);
            this.SMBSensorTypeEdit.TabIndex = 26;
            // 
            // SMBIPAddress
            // 
            this.SMBIPAddress.EditValue = "127.0.0.1";
            this.SMBIPAddress.Location = new System.Drawing.Point(90, 58);
            this.SMBIPAddress.Name = "SMBIPAddress";
            this.SMBIPAddress.Size = new System.Drawing.Size(165, 20);
            this.SMBIPAddress.TabIndex = 24;
            // 
            // wizardGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(581, 414);
            this.Controls.Add(this.GroupWizardpage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "wizardGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Group Device Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.GroupWizardpage)).EndInit();
            this.GroupWizardpage.ResumeLayout(false);
            this.RegistrationDevGroup.ResumeLayout(false);
            this.RegistrationDevGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strGroupName.Properties)).EndInit();
            this.completionPage.ResumeLayout(false);
            this.completionPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.TibcoRvPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SettingGroup)).EndInit();
            this.SettingGroup.ResumeLayout(false);
            this.SettingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPAddrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SenTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TCSEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NonSECSEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EQPIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaemonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceEdit.Properties)).EndInit();
            this.SeldevicePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DevChannelPan)).EndInit();
            this.DevChannelPan.ResumeLayout(false);
            this.DevChannelPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strChID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.RegionSetPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groublistRegion)).EndInit();
            this.groublistRegion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryGraph)).EndInit();
            this.SEC_HSMS_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HSMSSettingGroup)).EndInit();
            this.HSMSSettingGroup.ResumeLayout(false);
            this.HSMSSettingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecsEQPIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEditT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecsSensorTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditIPAddress.Properties)).EndInit();
            this.SEC_SMB_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SVIDCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iDataSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrgFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBEQPIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBSensorTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMBIPAddress.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl GroupWizardpage;
        private DevExpress.XtraWizard.WelcomeWizardPage RegistrationDevGroup;
        private DevExpress.XtraWizard.CompletionWizardPage completionPage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit strGroupName;
        private System.Windows.Forms.ImageList ImageList;
        private DevExpress.XtraWizard.WizardPage TibcoRvPage;
        private DevExpress.XtraEditors.GroupControl SettingGroup;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit IPAddrEdit;
        private DevExpress.XtraEditors.TextEdit SenTypeEdit;
        public DevExpress.XtraEditors.TextEdit TCSEdit;
        public DevExpress.XtraEditors.TextEdit NonSECSEdit;
        private DevExpress.XtraEditors.TextEdit EQPIDEdit;
        public DevExpress.XtraEditors.TextEdit DaemonEdit;
        private DevExpress.XtraEditors.TextEdit NetworkEdit;
        private DevExpress.XtraEditors.TextEdit ServiceEdit;
        private System.Windows.Forms.CheckBox bAutoStart;
        private DevExpress.XtraWizard.WizardPage SeldevicePage;
        private DevExpress.XtraEditors.PopupContainerControl DevChannelPan;
        private System.Windows.Forms.Button bChAssignment;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit strChID;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.ListView listGroupDev;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ListView ListDevice;
        private DevExpress.XtraEditors.SimpleButton btnDevDel;
        private DevExpress.XtraEditors.SimpleButton btndevAdd;
        private DevExpress.XtraWizard.WizardPage RegionSetPage;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbPartition;
        public NationalInstruments.UI.WindowsForms.ScatterGraph boundaryGraph;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        private DevExpress.XtraEditors.GroupControl groublistRegion;
        private System.Windows.Forms.ListView listRegion;
        private System.Windows.Forms.ColumnHeader Header_Device;
        private System.Windows.Forms.ColumnHeader Header_Region;
        private System.Windows.Forms.ComboBox CbforList;
        private System.Windows.Forms.RadioButton rbOverlap;
        private System.Windows.Forms.CheckBox cAutoDark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbAsync;
        public System.Windows.Forms.RadioButton rbSync;
        private DevExpress.XtraWizard.WizardPage SEC_HSMS_Page;
        private DevExpress.XtraEditors.GroupControl HSMSSettingGroup;
        public System.Windows.Forms.NumericUpDown nDeviceID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdPassive;
        private System.Windows.Forms.RadioButton rdActive;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit tEditT7;
        private DevExpress.XtraEditors.TextEdit tEditT8;
        private DevExpress.XtraEditors.TextEdit tEditT5;
        private DevExpress.XtraEditors.TextEdit tEditT6;
        private DevExpress.XtraEditors.TextEdit tEditT3;
        private DevExpress.XtraEditors.TextEdit tEditT4;
        private DevExpress.XtraEditors.TextEdit tEditT1;
        private DevExpress.XtraEditors.TextEdit tEditT2;
        private DevExpress.XtraEditors.TextEdit SecsSensorTypeEdit;
        public DevExpress.XtraEditors.TextEdit EditIPAddress;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit SecsEQPIDEdit;
        private DevExpress.XtraWizard.WizardPage SEC_SMB_Page;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit SMBEQPIDEdit;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit SMBSensorTypeEdit;
        public DevExpress.XtraEditors.TextEdit SMBIPAddress;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit DataFileName;
        private DevExpress.XtraEditors.TextEdit TrgFileName;
        private DevExpress.XtraEditors.TextEdit SMBPath;
        private System.Windows.Forms.NumericUpDown iDataSampling;
        public System.Windows.Forms.NumericUpDown SVIDCount;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        public DevExpress.XtraEditors.TextEdit Password;
        public DevExpress.XtraEditors.TextEdit LoginID;
    }
}
