/*
 * Holds the state of a spectrometer data form and handles its life cycle, from building its
 * toolbars to closing its connection. The constructor shows or hides toolbar and tab controls by
 * MainFrame.SysInfo.SystemVer, MainFrame.RunSource and device settings, then registers the form in
 * MDIMainFrm.pThis.pData. Load resets the detection mode, copies USBDevCh into CurrentCh and, if
 * the shutter toggle is on, turns it off and sends energy-off commands over a real or virtual USB
 * path. FormClosing sends the same energy-off commands. FormClosed clears the stored energy values
 * and tears down the driver or socket for the system version. The close steps depend on WinForms
 * raising FormClosing before FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.SpectralMeasurements;
using NationalInstruments.Analysis.Conversion;

using Oceanscience;

using TIS.Imaging;

using DevComponents.DotNetBar;                  //20160715 MADE IN KOREA
using DevComponents.DotNetBar.SuperGrid;


namespace ValteVio
{
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        #region Variable
        //
        public DataProcessing pDataProcessing;
        public AddDataDelegate addDataDel;
        //
        public XYPointAnnotation[] PeakAnnotation;
        public ListViewItem[] m_ListViewItem;
        public DataTable TRResTable;

        public FindPeakList m_FindPeakList;
        public FindPeakList.PEAKDATA[] m_PEAKDATA;
        private popup.MATDlg m_MatDlg;
        private popup.View3D m_view3D;
        private popup.ViewPDST m_viewPDST;
        public popup.ViewDarkRef m_viewDark;
        public popup.ViewDarkRef m_viewRef;
        private popup.DetailGraph m_DetailGraph;
        /// <summary>
        /// Channel index for this form's device. Load copies it from USBDevCh. The energy-off
        /// writes use it to index USB_Conn, and FormClosed passes it to IDCloseDriver.
        /// </summary>
        public int CurrentCh;
        /// <summary>
        /// Only read once, during Load, to set CurrentCh. It must be assigned before the form
        /// loads, or CurrentCh keeps the value it held at that moment (zero for an unset int).
        /// </summary>
        public int USBDevCh;
        double RangeMax;
        double RangeMin;
        int YRangeMax;

        //Find Peak Info 
        public double[] intensityPeak;
        public double[] fFWHM;
        public double[] locationPeak;
        public double[] secondDerivativesPeak;
        //
        public int importLen = 0;
        public double processTtime = 0;
        public GroupDataControl pParentGroup;
        public popup.TEBalance pTEBalance;

        DevExpress.XtraEditors.ColorPickEdit lColorPickEdit;

        List<MDIMainFrm.LEGEND> LegendList;
        private MDIMainFrm.CViewMode PreviousViewMode;

        public popup.AdvancedDetail m_AdvancedDetailDlg;

        #endregion Variable

        #region Scope Variable
        public ScatterPlot[] SpectralOverlayPlot;

        System.Windows.Forms.Timer TM_PlotAreaMouMoveCalc;
        MouseButtons bSpectraGraphClick = MouseButtons.None;
        Point start_p = new Point();
        Point end_p = new Point();

        #endregion Scope Variable

        #region TR Variable

        #endregion TR Variable

        #region Absorbangce Variable

        #endregion Absorbangce Variable

        #region Event

        NationalInstruments.UI.XAxis xAxis2;
        NationalInstruments.UI.YAxis yAxis2;
        #endregion Event

        #region "Scope Color Digital 값 보기"

        #endregion

        private System.Windows.Forms.Timer RMSCalc;
        DevComponents.DotNetBar.SuperTabControlPanel TabScopePanel;
        DevComponents.DotNetBar.SuperTabItem TabScope;
        DevComponents.DotNetBar.SuperTabControlPanel TabColorPanel;
        DevComponents.DotNetBar.SuperTabItem TabColor;
        DevComponents.DotNetBar.SuperTabControlPanel TabTRPanel;
        DevComponents.DotNetBar.SuperTabItem TabTR;
        DevComponents.DotNetBar.SuperTabControlPanel TabABSPanel;
        DevComponents.DotNetBar.SuperTabItem TabAbs;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btSMSetup;
        public DevComponents.DotNetBar.Controls.WarningBox warningBox;
        private DevExpress.XtraBars.BarSubItem btMode;
        private DevExpress.XtraBars.BarButtonItem TS_Scope;
        private DevExpress.XtraBars.BarButtonItem TS_Color;
        private DevExpress.XtraBars.BarButtonItem TS_TR;
        private DevExpress.XtraBars.BarButtonItem TS_Abs;
        private DevExpress.XtraBars.BarButtonItem bMAT;
        private DevExpress.XtraBars.BarButtonItem b3DView;
        private DevExpress.XtraBars.BarSubItem bFilterWheel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

        private DevExpress.XtraBars.BarStaticItem strSelModel;
        private DevExpress.XtraBars.BarEditItem barprogressRun;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.Bar DataStatus;
        private DevExpress.XtraBars.BarStaticItem strbarTime;
        private DevExpress.XtraBars.BarStaticItem bardarkstatus;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private NationalInstruments.UI.WindowsForms.Legend legend1;
        private LegendItem MainItem;
        public DevComponents.DotNetBar.SuperTabControl SelectModeTab;
        public DevExpress.XtraEditors.SplitContainerControl SplitContainer;
        private DevExpress.XtraBars.BarSubItem bTEC;
        private DevExpress.XtraBars.BarButtonItem btnTEC;
        private DevExpress.XtraBars.BarSubItem bTsmCF;
        public DevExpress.XtraBars.BarButtonItem btDarkScan;
        public DevExpress.XtraBars.BarButtonItem btREFScan;
        public DevExpress.XtraBars.BarButtonItem btFindPeak;
        public DevExpress.XtraBars.BarButtonItem bTimeline;
        public DevExpress.XtraBars.BarButtonItem bExport;
        private DevExpress.XtraBars.BarSubItem WellCapMenu;
        private DevExpress.XtraBars.BarButtonItem btBalance;
        private DevExpress.XtraBars.BarSubItem FilterWheel;
        public DevExpress.XtraBars.BarStaticItem strSimInfo;
        private DevExpress.XtraBars.BarButtonItem btAutoScale;
        public DevExpress.XtraBars.BarButtonItem bRun;
        public DevExpress.XtraBars.BarButtonItem bPause;
        public DevExpress.XtraBars.BarButtonItem bNextRead;
        public DevExpress.XtraBars.BarButtonItem bRecord;


        public DevExpress.XtraBars.BarSubItem btnBalance;
        private System.Windows.Forms.ToolStripButton tsbTrendSave;
        private SuperTabControl ColorTab;
        private SuperTabControlPanel TabColorSpectraPanel;
        private SuperTabItem TabColorSpectra;
        private SuperTabControlPanel tabColorValuePanel;
        private SuperTabItem tabColorValue;
        public DevExpress.XtraBars.Bar ControlBar;
        private System.Windows.Forms.Panel UserLegend;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem PJTName;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.Label DispX;
        private System.Windows.Forms.Label DispY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraBars.BarEditItem EdMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarSubItem barMultiViewMode;
        private DevExpress.XtraBars.BarButtonItem btnSplitScopeTR;
        private DevExpress.XtraBars.BarButtonItem btnSplitScopeAbs;
        private NationalInstruments.UI.YAxis yAxis3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarButtonItem btnSnapShot;
        private DevExpress.XtraBars.BarButtonItem barDarkMenu;
        private DevExpress.XtraBars.PopupControlContainer DarkPopup;
        private DevExpress.XtraBars.BarListItem CbSelCFValue;
        private DevExpress.XtraBars.BarListItem CBFWPos;
        /// <summary>
        /// Shutter toggle. Load and FormClosing set it off before they send the energy-off
        /// commands, and Load also sets its Tag to true.
        /// </summary>
        public DevExpress.XtraEditors.ToggleSwitch sbnShutter;
        private DevExpress.XtraEditors.SimpleButton btnDarkLoad;
        /// <summary>
        /// Timer that FormClosed disables after the device connection is closed.
        /// </summary>
        public System.Windows.Forms.Timer RunState;
        public DevExpress.XtraBars.BarListItem WellCap;
        private DevExpress.XtraBars.BarButtonItem btnBalanceV6;
        private DevExpress.XtraBars.PopupControlContainer SM301V6Popup;
        public DevExpress.XtraEditors.RadioGroup rdShutterGroup;
        private System.Windows.Forms.ToolStripButton tsClipBoard;
        private DevExpress.XtraBars.BarButtonItem bClipboard;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        public DevExpress.XtraBars.BarEditItem bDetMode;
        public DevExpress.XtraBars.BarButtonItem Reset;
        private System.Windows.Forms.Label DispTAbsY;
        public System.Windows.Forms.Label DispTAbsX;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private NationalInstruments.UI.XAxis xAxis3;
        public DevExpress.XtraEditors.SplitContainerControl GraphSplitPanel;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnSnapImport;
        public DevExpress.XtraBars.BarButtonItem btnFileImport;

        private DevExpress.XtraBars.BarButtonItem barbtnAdvanced;
        public DevExpress.XtraBars.PopupControlContainer SnapPopup;
        public DevExpress.XtraEditors.SimpleButton SnapImport;
        public DevComponents.AdvTree.AdvTree SnapShotTree;
        public DevExpress.XtraEditors.SimpleButton btnSnapCancle;
        //
        public DevComponents.AdvTree.Node node2;
        public DevComponents.AdvTree.NodeConnector nodeConnector2;
        public DevComponents.DotNetBar.ElementStyle elementStyle2;
        public DevComponents.DotNetBar.ElementStyle elementStyle1;
        public DevComponents.DotNetBar.ElementStyle elementStyle3;
        public DevComponents.DotNetBar.ElementStyle elementStyle4;
        public DevComponents.DotNetBar.ElementStyle elementStyle5;
        public System.Windows.Forms.ToolStripButton GraphDetail;
        public System.Windows.Forms.ToolStripButton toolStripTrendReset;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraEditors.ToggleSwitch toggleSwitch1;
        public DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraBars.BarButtonItem barStartMenu;
        private DevExpress.XtraBars.PopupControlContainer StartPopup;
        public DevExpress.XtraEditors.RadioGroup rdStartModeGroup;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nmOverlayCount;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        public NationalInstruments.UI.ScatterPlot darkPlot;
        public NationalInstruments.UI.WindowsForms.ScatterGraph SpectraGraph;
        public NationalInstruments.UI.ScatterPlot refPlot;
        public NationalInstruments.UI.ScatterPlot LoadPlot;
        public NationalInstruments.UI.ScatterPlot trendPlot;
        public NationalInstruments.UI.YAxis TrendyAxis;
        public NationalInstruments.UI.XYCursor xySimCursor;
        public NationalInstruments.UI.XAxis TrendxAxis;
        public NationalInstruments.UI.XYCursor xyCursor1;
        public NationalInstruments.UI.ScatterPlot RawPlot;
        public NationalInstruments.UI.ScatterPlot TRAbsPlot;
        public NationalInstruments.UI.WindowsForms.ScatterGraph TRAbsGraph;
        public NationalInstruments.UI.ScatterPlot RealPlot;
        public NationalInstruments.UI.WindowsForms.ScatterGraph TrendGraph;
        private DevExpress.XtraBars.BarButtonItem btnRamCtl;
        private DevExpress.XtraBars.BarButtonItem barRefMenu;
        private DevExpress.XtraBars.PopupControlContainer RefPopup;
        private DevExpress.XtraEditors.SimpleButton btnRefLoad;
        public DevExpress.XtraEditors.RadioGroup RefGroup;
        private DevExpress.XtraBars.BarButtonItem barSetGainOffSet;
        public System.Windows.Forms.Label TestLable;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarStaticItem barrefstatus;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        public DevExpress.XtraBars.BarStaticItem barIntTimeStatus;
        public DevExpress.XtraBars.BarStaticItem barTECStatus;
        public DevExpress.XtraBars.BarStaticItem barRMSStatus;
        public System.Windows.Forms.ToolStrip toolstriTrendGraphMenu;
        private DevExpress.XtraBars.BarButtonItem btRaman;

        #region Creater

        /// <summary>
        /// Builds the designer controls, then sets each optional toolbar item's visibility from the
        /// system version and run source, so each hardware variant shows only its own controls. The
        /// form also registers itself in MDIMainFrm.pThis.pData here, so it is reachable as soon as
        /// it exists.
        /// </summary>
        public Data()
        {
            // Must run before any line below, because every control whose visibility is set here
            // is created inside it.
            InitializeComponent();

            // Selects the second well-cap entry when BFWUse is positive and the first otherwise.
            // For example, BFWUse = 2 gives ItemIndex 1, while 0 or a negative value gives 0.
            WellCap.ItemIndex = MainFrame.SysInfo.BFWUse > 0 ? 1 : 0;
            // These scan, peak, timeline, export and well-cap menu items are hidden on every
            // system version. None of the later assignments sets them back.
            btDarkScan.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btREFScan.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // The dark and reference popup menus show only on VER3. On other versions the popups
            // can't be reached from this toolbar.
            barDarkMenu.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            barRefMenu.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            btFindPeak.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bTimeline.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            WellCapMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            //SM301V6 IVtMode
            bDetMode.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER6 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            // barSubItem1 and btnFileImport show only on VER4.
            barSubItem1.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER4 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // The snapshot button needs two things: a VER4 system, and a device whose SnapSht is
            // D_SNAPSHOT or D_RAPIDREADOUT. A VER4 device with any other SnapSht value keeps the
            // button hidden.
            btnSnapShot.Visibility = (MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER4 && (MainFrame.SysInfo.DevInfo.SnapSht == (int)MainFrame.SNAPSHOT.D_SNAPSHOT || MainFrame.SysInfo.DevInfo.SnapSht == (int)MainFrame.SNAPSHOT.D_RAPIDREADOUT)) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            btnFileImport.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER4 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            
            // The setup button shows only when the program runs standalone.
            btSMSetup.Visibility = MainFrame.RunSource == MainFrame.CRunSoruce.STANDALONE ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            // CbSelCFValue is always hidden.
            CbSelCFValue.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // VER2 hides the mode tab and shows the simulation info item. It also docks the split
            // container to the top rather than filling the form, because no mode tab takes up the
            // space.
            SelectModeTab.Visible = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER2 ? false : true;
            strSimInfo.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER2 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            SplitContainer.Dock = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER2 ? DockStyle.Top : DockStyle.Fill;
            // VER3 shows the TEC menu, the filter wheel menu and btBalance, and hides btnBalance.
            // Every other version shows btnBalance, so the two balance items are never both
            // visible.
            bTEC.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            btnBalance.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            FilterWheel.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            btBalance.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER3 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Shows the V6 balance button only on VER6, the same version that shows the
            // detection-mode editor bDetMode above.
            btnBalanceV6.Visibility = MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER6 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            // Publishes this instance through the main frame before Load runs.
            MDIMainFrm.pThis.pData = this;
        }
        #endregion Creater

        #region Public Method

        /// <summary>
        /// Runs once when the form first loads. It resets the detection mode, binds the form to its
        /// channel and makes sure the light source starts switched off. It then blocks for two
        /// seconds before returning.
        /// </summary>
        private void DataForm_UserForm_Load(object sender, EventArgs e)
        {
            // Sets detection mode 0 first, so SetDetMode on the next line gets that value together
            // with the device's IvtType.
            MainFrame.MInfo.DetectMode = 0;
            MainFrame.MInfo.SetDetMode(MainFrame.SysInfo.DevInfo.IvtType, MainFrame.MInfo.DetectMode);
            // Takes the channel from USBDevCh. All later channel-indexed calls in this form go
            // through CurrentCh.
            CurrentCh = USBDevCh;

            // Tag is set before the toggle's IsOn is changed below.
            sbnShutter.Tag = true;
            // The energy-off commands are sent only when the toggle starts out on. If it is
            // already off, no command is sent.
            if (sbnShutter.IsOn)
            {
                //SPEC>>2017.03.28
                sbnShutter.IsOn = false;
                // Real hardware gets one raw 6-byte write. Virtual mode goes through the
                // message-handler calls instead. Any other usbMode value sends nothing.
                if (MainFrame.MInfo.usbMode == MainFrame.MODE.REALUSB)
                {
                    // Calls port assignment just before the write on the next lines.
                    MainFrame.pMsgHandleView.sb_portassign();
                    // The first byte is the PMEnergyUpdate code (ORing with 0x00 leaves it
                    // unchanged), followed by five PMEnergyOff bytes. MainFrame.MInfo.nPMEnergy,
                    // which FormClosed clears, also has six entries.
                    byte[] dataBuffer = new byte[] { (byte)PIC_USAGE.PMEnergyUpdate | 0x00, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff } ;
                    // Writes the buffer to the connection at index CurrentCh. That index must be
                    // valid within USB_Conn.
                    MainFrame.pUSB4KManager.USB_Conn[CurrentCh].Write(dataBuffer);
                    
                }
                else if (MainFrame.MInfo.usbMode == MainFrame.MODE.VIRTUALUSB)
                {
                    // Virtual mode copies the raw buffer's layout as calls: one update call here,
                    // then energy-off calls.
                    MainFrame.pMsgHandleView.sb_PMEnergyUpdate();
                    MainFrame.pMsgHandleView.sb_PMEnergyOn(false);

                    // With the call above, sb_PMEnergyOn(false) is called five times in all, one
                    // for each PMEnergyOff byte in the real-USB buffer.
                    MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                    MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                    MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                    MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                }
            }
            // Runs on the UI thread, so the form gives no response for 2000 ms before Load
            // finishes.
            Thread.Sleep(2000); //De Intialize Data Start
        }

        /// <summary>
        /// Runs before FormClosed. It turns the shutter and light energy off while the USB
        /// connection is still open, because FormClosed is where the driver or socket gets closed.
        /// Unlike Load, it sends the commands whatever the toggle's state.
        /// </summary>
        private void Data_FormClosing(object sender, FormClosingEventArgs e)
        {
            //SPEC>>2017.03.28
            sbnShutter.IsOn = false;
            // Same branching as in Load: real USB writes the raw buffer, virtual USB calls the
            // message handler, and other modes send nothing.
            if (MainFrame.MInfo.usbMode == MainFrame.MODE.REALUSB)
            {
                MainFrame.pMsgHandleView.sb_portassign();
                // Same six-byte layout as in Load: one update byte followed by five PMEnergyOff
                // bytes, written to the connection for CurrentCh.
                byte[] dataBuffer = new byte[] { (byte)PIC_USAGE.PMEnergyUpdate | 0x00, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff, (byte)PIC_USAGE.PMEnergyOff };
                MainFrame.pUSB4KManager.USB_Conn[CurrentCh].Write(dataBuffer);

            }
            else if (MainFrame.MInfo.usbMode == MainFrame.MODE.VIRTUALUSB)
            {
                // One update call followed by five energy-off calls, matching the raw buffer's six
                // bytes.
                MainFrame.pMsgHandleView.sb_PMEnergyUpdate();
                MainFrame.pMsgHandleView.sb_PMEnergyOn(false);

                MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
                MainFrame.pMsgHandleView.sb_PMEnergyOn(false);
            }
        }

        /// <summary>
        /// Final teardown after the form has closed. It marks the license connection as closed,
        /// zeroes the six stored energy values and closes the 3D view. It then releases the device
        /// link for the system version and clears the main frame's data-form reference.
        /// </summary>
        private void DataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The license manager is only touched when it exists, so closing works without one.
            if (MainFrame.pLicenseManager != null)
                MainFrame.pLicenseManager.bConnect = false;   // 2020.04.09

            // Clears all six stored energy entries, indexes 0 through 5, to match the energy-off
            // commands sent in FormClosing.
            MainFrame.MInfo.nPMEnergy[0] = 0;
            MainFrame.MInfo.nPMEnergy[1] = 0;
            MainFrame.MInfo.nPMEnergy[2] = 0;
            MainFrame.MInfo.nPMEnergy[3] = 0;
            MainFrame.MInfo.nPMEnergy[4] = 0;
            MainFrame.MInfo.nPMEnergy[5] = 0;

            // Closes the 3D view if one is open, on every system version.
            if (MainFrame.md3dview != null)
                MainFrame.md3dview.Close();

            // Non-VER4 systems use the USB driver path. VER4 instead closes the socket connection
            // through SmlHelper_ConnectClose.
            if (MainFrame.SysInfo.SystemVer != (int)MainFrame.SYSTEMVER.VER4)
            {
                if (MainFrame.pData != null)
                {

                    // The watch thread is stopped only when MainFrame.pData is set, using that
                    // instance's CurrentCh. IDCloseDriver below runs either way, with this form's
                    // CurrentCh.
                    clsUSB4000.WatchThread.Kill_Thread(MainFrame.pData.CurrentCh);
                }
                // Closes the driver for this form's channel after the watch thread has been told
                // to stop.
                SmUsbDrv.USBDrv.IDCloseDriver(CurrentCh);
            }
            else if (MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER4)
                MainFrame.SmlHelper_ConnectClose(MainFrame.SmlSocket);
            // Cleared after the teardown above, because the Kill_Thread call reads
            // MainFrame.pData.CurrentCh. Clearing it first would skip that call.
            MainFrame.pData = null;

            // Turns off the RunState timer, so its ticks stop once the connection is closed.
            RunState.Enabled = false;
            // On VER2, Close is called on the 3D view again if MainFrame.md3dview is still
            // non-null.
            if (MainFrame.SysInfo.SystemVer == (int)MainFrame.SYSTEMVER.VER2 && MainFrame.md3dview != null)
                MainFrame.md3dview.Close();
        }

        #endregion Public Method

        #region Color Event

        #endregion

        #region TR Event


        #endregion TR Event

        #region Absorbangce Event


        #endregion Absorbangce Event

        #region Simulation Event



        #endregion

        /// <summary>
        /// Whenever the start popup's value changes, the start-mode radio group's EditValue is
        /// reset to DBNull.Value.
        /// </summary>
        private void StartPopup_EditValueChanged(object sender, EventArgs e)
        {
            // DBNull.Value clears the radio group, so afterwards no start mode is shown as
            // selected.
            rdStartModeGroup.EditValue = System.DBNull.Value;
        }

        /// <summary>
        /// Load handler with an empty body; it changes no state.
        /// </summary>
        private void UsbProMX_UserForm_Load(object sender, EventArgs e)
        {

        }
    }
}
