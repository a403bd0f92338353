namespace ValteVio
{
    partial class MDIMainFrm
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelDevice = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelDevice_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelAnalysis = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelAnalysis_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelProperties = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelProperties_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelAnalList = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelAnalList_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelResult = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelResult_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panelAnalysis.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelProperties.SuspendLayout();
            this.panelAnalList.SuspendLayout();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelLeft,
            this.panelRight,
            this.panelResult});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelDevice);
            this.panelLeft.Controls.Add(this.panelAnalysis);
            this.panelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelLeft.ID = new System.Guid("7bd53c59-2577-4399-bd6b-b32e023c15b3");
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.OriginalSize = new System.Drawing.Size(300, 200);
            this.panelLeft.Size = new System.Drawing.Size(300, 600);
            this.panelLeft.Text = "panelLeft";
            // 
            // panelDevice
            // 
            this.panelDevice.Controls.Add(this.panelDevice_Container);
            this.panelDevice.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelDevice.ID = new System.Guid("5747cc14-7b02-4bd8-b241-74f4b11a53ae");
            this.panelDevice.Location = new System.Drawing.Point(0, 0);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Options.ShowCloseButton = false;
            this.panelDevice.OriginalSize = new System.Drawing.Size(300, 360);
            this.panelDevice.Size = new System.Drawing.Size(300, 360);
            this.panelDevice.Text = "Device Explorer";
            // 
            // panelDevice_Container
            // 
            this.panelDevice_Container.Location = new System.Drawing.Point(4, 23);
            this.panelDevice_Container.Name = "panelDevice_Container";
            this.panelDevice_Container.Size = new System.Drawing.Size(292, 333);
            this.panelDevice_Container.TabIndex = 0;
            // 
            // panelAnalysis
            // 
            this.panelAnalysis.Controls.Add(this.panelAnalysis_Container);
            this.panelAnalysis.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelAnalysis.ID = new System.Guid("77cabd64-7238-489e-9999-46771161b7e5");
            this.panelAnalysis.Location = new System.Drawing.Point(0, 360);
            this.panelAnalysis.Name = "panelAnalysis";
            this.panelAnalysis.Options.ShowCloseButton = false;
            this.panelAnalysis.OriginalSize = new System.Drawing.Size(300, 240);
            this.panelAnalysis.Size = new System.Drawing.Size(300, 240);
            this.panelAnalysis.Text = "Analysis Explorer";
            // 
            // panelAnalysis_Container
            // 
            this.panelAnalysis_Container.Location = new System.Drawing.Point(4, 23);
            this.panelAnalysis_Container.Name = "panelAnalysis_Container";
            this.panelAnalysis_Container.Size = new System.Drawing.Size(292, 213);
            this.panelAnalysis_Container.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.panelProperties);
            this.panelRight.Controls.Add(this.panelAnalList);
            this.panelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelRight.ID = new System.Guid("514a7881-d04f-44eb-94ee-aff601a05b6c");
            this.panelRight.Location = new System.Drawing.Point(980, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.OriginalSize = new System.Drawing.Size(300, 200);
            this.panelRight.Size = new System.Drawing.Size(300, 600);
            this.panelRight.Text = "panelRight";
            // 
            // panelProperties
            // 
            this.panelProperties.Controls.Add(this.panelProperties_Container);
            this.panelProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelProperties.ID = new System.Guid("868400d1-99c0-4088-b792-eb9ce13c1e23");
            this.panelProperties.Location = new System.Drawing.Point(0, 0);
            this.panelProperties.Name = "panelProperties";
            this.panelProperties.Options.ShowCloseButton = false;
            this.panelProperties.OriginalSize = new System.Drawing.Size(300, 360);
            this.panelProperties.Size = new System.Drawing.Size(300, 360);
            this.panelProperties.Text = "Properties";
            // 
            // panelProperties_Container
            // 
            this.panelProperties_Container.Location = new System.Drawing.Point(4, 23);
            this.panelProperties_Container.Name = "panelProperties_Container";
            this.panelProperties_Container.Size = new System.Drawing.Size(292, 333);
            this.panelProperties_Container.TabIndex = 0;
            // 
            // panelAnalList
            // 
            this.panelAnalList.Controls.Add(this.panelAnalList_Container);
            this.panelAnalList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelAnalList.ID = new System.Guid("c5f03ca7-5905-46c2-be37-2bbdcb9cdf97");
            this.panelAnalList.Location = new System.Drawing.Point(0, 360);
            this.panelAnalList.Name = "panelAnalList";
            this.panelAnalList.Options.ShowCloseButton = false;
            this.panelAnalList.OriginalSize = new System.Drawing.Size(300, 240);
            this.panelAnalList.Size = new System.Drawing.Size(300, 240);
            this.panelAnalList.Text = "Analysis List";
            // 
            // panelAnalList_Container
            // 
            this.panelAnalList_Container.Location = new System.Drawing.Point(4, 23);
            this.panelAnalList_Container.Name = "panelAnalList_Container";
            this.panelAnalList_Container.Size = new System.Drawing.Size(292, 213);
            this.panelAnalList_Container.TabIndex = 0;
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.panelResult_Container);
            this.panelResult.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelResult.ID = new System.Guid("709c13ed-65e1-406f-ab4f-919bf695b1c9");
            this.panelResult.Location = new System.Drawing.Point(300, 600);
            this.panelResult.Name = "panelResult";
            this.panelResult.Options.ShowCloseButton = false;
            this.panelResult.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelResult.Size = new System.Drawing.Size(680, 200);
            this.panelResult.Text = "Result";
            // 
            // panelResult_Container
            // 
            this.panelResult_Container.Location = new System.Drawing.Point(4, 23);
            this.panelResult_Container.Name = "panelResult_Container";
            this.panelResult_Container.Size = new System.Drawing.Size(672, 173);
            this.panelResult_Container.TabIndex = 0;
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // MDIMainFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.IsMdiContainer = true;
            this.Name = "MDIMainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ValteVio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIMainFrm_FormClosing);
            this.Shown += new System.EventHandler(this.MDIMainFrm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelAnalysis.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelProperties.ResumeLayout(false);
            this.panelAnalList.ResumeLayout(false);
            this.panelResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel panelLeft;
        private DevExpress.XtraBars.Docking.DockPanel panelDevice;
        private DevExpress.XtraBars.Docking.ControlContainer panelDevice_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelAnalysis;
        private DevExpress.XtraBars.Docking.ControlContainer panelAnalysis_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelRight;
        private DevExpress.XtraBars.Docking.DockPanel panelProperties;
        private DevExpress.XtraBars.Docking.ControlContainer panelProperties_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelAnalList;
        private DevExpress.XtraBars.Docking.ControlContainer panelAnalList_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelResult;
        private DevExpress.XtraBars.Docking.ControlContainer panelResult_Container;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
    }
}
